/*
 * Builds and caches meshes holding one degenerate triangle per cell of a totalWidth by totalHeight
 * grid, split so that no mesh holds more than 21666 triangles.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Object = UnityEngine.Object;
namespace UnityStandardAssets.ImageEffects{
class Triangles {
		static Mesh[] meshes;
		static int currentTris;
		
		/// <summary>
		/// True only when the array exists and every slot holds a mesh, so any missing entry forces
		/// a rebuild.
		/// </summary>
		static private bool HasMeshes () {
			if (meshes == null)
				return false;
			for (int i = 0; i < meshes.Length; i++)
				if (null == meshes[i])
					return false;
			
			return true;
		}
		
		// Cleaning up cached meshe
		//
		static private void  Cleanup (){
			// Destroys each cached mesh and clears the array, after which HasMeshes returns false
			// and GetMeshes rebuilds.
			if (meshes == null)
				return;
			
			for (int i = 0; i < meshes.Length; i++) {
				if (null != meshes[i]) {
					Object.DestroyImmediate (meshes[i]);
					meshes[i] = null;
				}
			}
			
			meshes = null;
		}

		static private Mesh[] GetMeshes (int totalWidth, int totalHeight){
			// cached?
			if (HasMeshes() && currentTris == totalWidth*totalHeight)
				return meshes;
			
			int maxTriCountPerMesh = 21666;
			
			currentTris = totalWidth*totalHeight;
			int totalTris 	= currentTris;
			
			// need to split vertex data into several meshes
			int meshCount = Mathf.CeilToInt((1.0f * totalTris) / (1.0f*maxTriCountPerMesh));
			
			// allocate meshes
			meshes = new Mesh[meshCount];
			
			// setup meshes
			int tris = 0, i = 0;
			// Each pass takes up to 21666 triangles; for 200 by 150 cells, 30000 triangles give
			// two meshes, the first with 21666 and the second with 8334 starting at offset 21666.
			for (tris = 0; tris < totalTris; ) {
				int trisLeft = totalTris-tris;
				int currentTriCount = Mathf.FloorToInt(Mathf.Clamp(trisLeft, 0, maxTriCountPerMesh));
				
				meshes[i] = GetMesh (currentTriCount, tris, totalWidth, totalHeight);
				
				i++;
				tris += maxTriCountPerMesh;
			}
			
			return meshes;
		}
		
		static Mesh GetMesh (int triCount, int triOffset, int totalWidth, int totalHeight){
			Mesh mesh = new Mesh();			
			mesh.hideFlags = HideFlags.DontSave;
			
			Vector3[] verts = new Vector3[triCount*3];
			Vector2[] uvs = new Vector2[triCount*3];
			Vector2[] uvs1 = new Vector2[triCount*3];
			int[] tris = new int[triCount*3];
			
			// Position vertices
			for (int i = 0; i < triCount; i++) {
				int i3 = i * 3;
				int quadIndex = triOffset+i;
				
				// calculate barycentric world pos and quad uv
				float quadX = Mathf.Floor (1.0f*(quadIndex%totalWidth)) / (1.0f*totalWidth);
				// quadIndex/totalWidth is integer division, so for width 4 and index 6 the cell is
				// column 2, row 1, giving quadX 0.5.
				float quadY = Mathf.Floor (1.0f*(quadIndex/totalWidth)) / (1.0f*totalHeight);

				// All three vertices share the cell position mapped from 0..1 to -1..1; the uv
				// corners tell them apart and uv2 carries the cell position.
				Vector3 center = new Vector3(quadX * 2.0f - 1.0f, quadY * 2.0f - 1.0f, 1);
				
				verts[0+i3]					= center;
				verts[1+i3]					= center;
				verts[2+i3]					= center;
								
				uvs[0+i3] = new Vector2 (0.0f, 0.0f);
				uvs[1+i3] = new Vector2 (1.0f, 0.0f);
				uvs[2+i3] = new Vector2 (0.0f, 1.0f);

				uvs1[0+i3] = new Vector2 (quadX, quadY);
				uvs1[1+i3] = new Vector2 (quadX, quadY);
				uvs1[2+i3] = new Vector2 (quadX, quadY);
				
				tris[0+i3] = 0+i3;
				tris[1+i3] = 1+i3;
				tris[2+i3] = 2+i3;
			}
			
			mesh.vertices = verts;
			mesh.triangles = tris;
			mesh.uv = uvs;
			mesh.uv2 = uvs1;
			
			return mesh;
		}
	}
}
