/*
 * Ink canvas that can take snapshots of all its paint layers and restore them later. Each
 * BackupData holds one BackupTexture per PaintSet, and each of those holds temporary RenderTexture
 * copies of the main, normal and height maps that exist. The canvas owns every snapshot in
 * backupList: Release and OnDestroy return the textures to Unity's temporary pool, and Paint only
 * restores snapshots still in the list.
 */
using System.Collections.Generic;
using UnityEngine;
using Es.InkPainter;

/**
 * 绘制层
 * 备份：可保存绘制快照
 * 释放：备份快照释放
 */
public class MyInkCanvas : InkCanvas
{
	/// <summary>
	/// Must be created in Awake before any Backup call.
	/// </summary>
	List<BackupData> backupList;

	private void Awake()
	{
		base.Awake();

		// 存储备份
		backupList = new List<BackupData>();
	}

	private void Start()
	{
		base.Start();
	}

	private void OnDestroy()
	{
		// Returns every remaining snapshot's textures before the base teardown.
		foreach (BackupData data in backupList)
		{
			data.Release();
		}

		base.OnDestroy();
	}

	/**
	* 备份
	*/
	public BackupData Backup()
	{
		BackupData data = new BackupData();
		data.Backup(paintSet);
		backupList.Add(data);
		return data;
	}

	/**
	* 释放备份
	*/
	public void Release(BackupData backup)
	{
		// A snapshot that is not in the list, or was already released, is ignored, so releasing
		// twice does nothing.
		if (backupList.Contains(backup))
		{
			backupList.Remove(backup);
			backup.Release();
		}
	}

	/**
	* 绘制备份数据
	*/
	public bool Paint(BackupData backup)
	{
		bool result = false;
		// A released or foreign snapshot paints nothing and returns false.
		if (backupList.Contains(backup))
		{
			result = backup.Paint(paintSet);
		}
		return result;
	}

	public bool Paint(Brush brush, Vector2 uv)
	{
		// Paints straight at a UV coordinate, passing null for the third argument.
		return PaintUVDirect(brush, uv, null);
	}

	/**
	* 记录数据
	*/
	public class BackupData
	{
		List<BackupTexture> textureList;

		[LuaInterface.NoToLua]
		public BackupData()
		{
			textureList = new List<BackupTexture>();
		}

		/**
		* 绘制快照到各层上
		*/
		[LuaInterface.NoToLua]
		public bool Paint(List<PaintSet> paintList)
		{
			bool result = false;
			// Layers match by position, so textureList must have at least as many entries as
			// paintList or the index throws.
			for (int i = 0; i < paintList.Count; i++)
			{
				PaintSet paint = paintList[i];
				BackupTexture backup = textureList[i];
				bool isPaintUpdate = backup.Paint(paint);
				// True if any layer had a texture to copy back.
				if (!result && isPaintUpdate)
				{
					result = true;
				}
			}
			return result;
		}

		/**
		* 备份
		*/
		[LuaInterface.NoToLua]
		public void Backup(List<PaintSet> paintList)
		{
			// Each call adds entries, so each snapshot should be backed up only once.
			for (int i = 0; i < paintList.Count; i++)
			{
				PaintSet paint = paintList[i];
				BackupTexture backup = new BackupTexture();
				backup.Backup(paint);
				textureList.Add(backup);
			}
		}

		/**
		* 释放备份
		*/
		[LuaInterface.NoToLua]
		public void Release()
		{
			foreach (BackupTexture backupTexture in textureList)
			{
				backupTexture.Release();
			}
			// Clearing the list means later Paint calls restore nothing.
			textureList.Clear();
		}

		/**
		* 单层缓存
		*/
		private class BackupTexture
		{
			RenderTexture paintMainTexture;
			RenderTexture paintNormalTexture;
			RenderTexture paintHeightTexture;

			public BackupTexture()
			{
				paintMainTexture = null;
				paintNormalTexture = null;
				paintHeightTexture = null;
			}

			/**
			* 绘制
			*/
			public bool Paint(PaintSet paint)
			{
				bool result = false;
				// Unity's bool test is false for null or destroyed textures, so only maps that
				// were saved get copied back.
				if (paintMainTexture)
				{
					//paintMainTexture 拷贝到 paint.paintMainTexture
					Graphics.Blit(paintMainTexture, paint.paintMainTexture);
					result = true;
				}
				if (paintNormalTexture)
				{
					Graphics.Blit(paintNormalTexture, paint.paintNormalTexture);
					result = true;
				}
				if (paintHeightTexture)
				{
					Graphics.Blit(paintHeightTexture, paint.paintHeightTexture);
					result = true;
				}
				return result;
			}

			/**
			* 备份快照
			*/
			public void Backup(PaintSet paint)
			{
				// 释放之前的缓存
				Release();

				if (paint.paintMainTexture)
				{
					// Same size as the source, ARGB32 with no depth buffer and linear read/write.
					paintMainTexture = RenderTexture.GetTemporary(paint.paintMainTexture.width, paint.paintMainTexture.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
					Graphics.Blit(paint.paintMainTexture, paintMainTexture);
				}
				if (paint.paintNormalTexture)
				{
					paintNormalTexture = RenderTexture.GetTemporary(paint.paintNormalTexture.width, paint.paintNormalTexture.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
					Graphics.Blit(paint.paintNormalTexture, paintNormalTexture);
				}
				if (paint.paintHeightTexture)
				{
					paintHeightTexture = RenderTexture.GetTemporary(paint.paintHeightTexture.width, paint.paintHeightTexture.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
					Graphics.Blit(paint.paintHeightTexture, paintHeightTexture);
				}
			}

			/**
			* 释放快照
			*/
			public void Release()
			{
				if (paintMainTexture)
				{
					// Temporaries go back to Unity's pool, and the fields are set to null so a
					// second Release skips them.
					RenderTexture.ReleaseTemporary(paintMainTexture);
					paintMainTexture = null;
				}
				if (paintNormalTexture)
				{
					RenderTexture.ReleaseTemporary(paintNormalTexture);
					paintNormalTexture = null;
				}
				if (paintHeightTexture)
				{
					RenderTexture.ReleaseTemporary(paintHeightTexture);
					paintHeightTexture = null;
				}
			}
		}
	}
}
