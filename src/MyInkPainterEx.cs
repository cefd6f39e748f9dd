/*
 * Turns ink painting on or off for a GameObject. AddInkCanvas creates an InkCanvas with one
 * PaintSet per material, or re-enables the one already there. It then makes sure an enabled
 * MeshCollider matches the object's mesh, and DisableInkCanvas switches both components off
 * without removing them.
 */
using System.Collections.Generic;
using UnityEngine;
using Es.InkPainter;

public static class MyInkPainterEx
{
	/**
	* 隐藏墨水
	*/
	public static void DisableInkCanvas(GameObject gameObject)
	{
		InkCanvas inkCanvas = gameObject.GetComponent<InkCanvas>();
		if (inkCanvas)
		{
			inkCanvas.enabled = false;
		}
		MeshCollider meshCollider = gameObject.GetComponent<MeshCollider>();
		if (meshCollider)
		{
			meshCollider.enabled = false;
		}
	}

	/**
	* 添加墨迹
	*/
	public static InkCanvas AddInkCanvas(GameObject gameObject)
	{
		InkCanvas inkCanvas = gameObject.GetComponent<InkCanvas>();
		if (inkCanvas == null)
		{
			List<InkCanvas.PaintSet> paintSetList = new List<InkCanvas.PaintSet>();
			Renderer renderer = gameObject.GetComponent<Renderer>();
			// A Renderer is required; the material array sets how many PaintSets are made.
			Material[] matArr = renderer.sharedMaterials;
			// The list starts empty, so i starts at 0.
			for (int i = paintSetList.Count; i < matArr.Length; i++)
			{
				Material mat = matArr[i];
				bool main = false;
				if (mat.HasProperty("_MainTex"))
				{
					main = true;
				}
				bool normal = false;
				if (mat.HasProperty("_BumpMap"))
				{
					normal = true;
				}
				bool height = false;
				if (mat.HasProperty("_ParallaxMap"))
				{
					height = true;
				}
				// Each flag shows whether that material has that texture property.
				InkCanvas.PaintSet paintSet = new InkCanvas.PaintSet("_MainTex", "_BumpMap", "_ParallaxMap", main, normal, height);
				paintSetList.Add(paintSet);
			}
			inkCanvas = GameObjectExtension.AddInkCanvas(gameObject, paintSetList);
		}
		else
		{
			inkCanvas.enabled = true;
		}

		MeshCollider meshCollider = gameObject.GetComponent<MeshCollider>();
		if (meshCollider == null)
		{
			meshCollider = gameObject.AddComponent<MeshCollider>();
		}
		meshCollider.enabled = true;
		MeshFilter meshfilter = gameObject.GetComponent<MeshFilter>();
		SkinnedMeshRenderer skinnedMesh = gameObject.GetComponent<SkinnedMeshRenderer>();
		// A MeshFilter mesh is used first. A skinned mesh is baked into a new Mesh in its current
		// pose, and that mesh does not follow later animation.
		if (meshfilter != null)
		{
			meshCollider.sharedMesh = meshfilter.sharedMesh;
		}
		else if (skinnedMesh != null)
		{
			Mesh mesh = new Mesh();
			skinnedMesh.BakeMesh(mesh);
			meshCollider.sharedMesh = mesh;
		}

		return inkCanvas;
	}
}
