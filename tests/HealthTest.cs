/*
 * Drives a hero through timed touches of a fall hazard and an enemy. A touch inside the
 * invulnerability window leaves health at 1. The enemy hit then starts dying, and shortly after,
 * health is back to 3 with the hero at z = -5.
 */
using UnityEngine;
using Xunit;

public class HealthTest : HeroScene
{
	[Fact]
	public void AFallCostsHealthOnlyAfterFiveSecondsOfInvulnerability()
	{
		Muerte_caida fall = Fall();
		Touch(fall, "Player");
		Run(5.1f);
		Touch(fall, "Player");
		Assert.Equal(1, health.health);
		Run(4.8f);
		Touch(fall, "Player");
		Assert.Equal(1, health.health);
		Run(0.3f);
		hero.transform.position = new Vector3(3, 0, 30);
		Touch(Add<Sacudida_enemiga>("Enemigo").Also(s => s.Health = health), "Player");
		Run(0.65f);
		Assert.True(hero.muerte && hero.GetComponent<Animator>().GetBool("Isdying"));
		Assert.Equal(health.healthvacia, health.healthTexture.texture);
		Run(0.1f);
		Assert.Equal(3, health.health);
		Assert.False(hero.muerte);
		Assert.Equal(-5, hero.transform.position.z);
	}
}
