using UnityEngine;

/*Este Codigo 	tendría la idea de lanzar un objeto o proyectil contra el personaje
 * pero no ha sido implementado al ser sustituido por otro más avanzado donde se usa
 * el codigo cazador_reposo_a_diispara.
 */
    public class EnemyShooting : MonoBehaviour
    {
        
		/// <summary>
		/// Empty; the hunter scripts do their own shooting.
		/// </summary>
		void Main () 
		{
			
		}
    }
