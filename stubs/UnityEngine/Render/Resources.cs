// Stand-in for the Unity engine (UnityEngine): Resources and AssetBundle as in-memory asset stores that tests and the host fill.
//
// Test/host API:
//   Resources.Register(path, asset)  - Resources.Load(path) then returns that asset (exact path, '/'
//                                      separators, no extension); Resources.Clear() empties the store.
//   AssetBundle.Register(path)       - the bundle AssetBundle.LoadFromFile(path) gives for that path
//                                      (made on first call, named after the file); fill it with
//                                      bundle.AddAsset(name, asset). AssetBundle.ClearRegistry() empties it.
// A file that exists on disk but was not registered loads as an empty bundle named after the file
// (its assets are not readable here); a path that is neither gives null. Asset names match without
// regard to case. Async requests finish at once.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>An operation a coroutine can wait on (it holds the coroutine while not done).</summary>
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }

		public float progress
		{
			get { return isDone ? 1f : 0f; }
		}

		public int priority { get; set; }

		internal override bool KeepWaitingInternal
		{
			get { return !isDone; }
		}
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
		public Object[] allAssets { get; internal set; }
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		public AssetBundle assetBundle { get; internal set; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

		/// <summary>Test/host: makes Load(path) give this asset (null removes the path).</summary>
		public static void Register(string path, Object asset)
		{
			if (asset == null)
			{
				s_Assets.Remove(path);
			}
			else
			{
				s_Assets[path] = asset;
			}
		}

		/// <summary>Test/host: forgets every registered asset.</summary>
		public static void Clear()
		{
			s_Assets.Clear();
		}

		/// <summary>The asset registered at the path, or null.</summary>
		public static Object Load(string path)
		{
			Object o;
			if (path != null && s_Assets.TryGetValue(path, out o) && o != null)
			{
				return o;
			}
			return null;
		}

		/// <summary>The asset registered at the path when it is of the given type, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static ResourceRequest LoadAsync(string path, Type type)
		{
			ResourceRequest r = new ResourceRequest();
			r.asset = Load(path, type);
			r.isDone = true;
			return r;
		}

		public static ResourceRequest LoadAsync(string path)
		{
			return LoadAsync(path, typeof(Object));
		}

		/// <summary>Nothing is held apart from the registry, so nothing to free.</summary>
		public static void UnloadAsset(Object assetToUnload)
		{
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.isDone = true;
			return op;
		}
	}

	/// <summary>A named set of assets (see the notes at the top of this file).</summary>
	public sealed class AssetBundle : Object
	{
		static readonly Dictionary<string, AssetBundle> s_Registry = new Dictionary<string, AssetBundle>();

		readonly List<KeyValuePair<string, Object>> m_Assets = new List<KeyValuePair<string, Object>>();
		bool m_Loaded;

		AssetBundle(string name)
		{
			this.name = name;
		}

		/// <summary>Test/host: the bundle that LoadFromFile(path) gives, made (empty) on first call.</summary>
		public static AssetBundle Register(string path)
		{
			AssetBundle b;
			if (!s_Registry.TryGetValue(path, out b) || b == null)
			{
				b = new AssetBundle(Path.GetFileName(path));
				s_Registry[path] = b;
			}
			return b;
		}

		/// <summary>Test/host: forgets every registered bundle.</summary>
		public static void ClearRegistry()
		{
			s_Registry.Clear();
		}

		/// <summary>Test/host: puts an asset into the bundle under a name (a second add under the same name replaces it).</summary>
		public void AddAsset(string assetName, Object asset)
		{
			for (int i = 0; i < m_Assets.Count; i++)
			{
				if (string.Equals(m_Assets[i].Key, assetName, StringComparison.OrdinalIgnoreCase))
				{
					m_Assets[i] = new KeyValuePair<string, Object>(assetName, asset);
					return;
				}
			}
			m_Assets.Add(new KeyValuePair<string, Object>(assetName, asset));
		}

		/// <summary>The registered bundle for the path, an empty bundle for an unregistered file that exists, else null.</summary>
		public static AssetBundle LoadFromFile(string path)
		{
			AssetBundle b;
			if (path == null)
			{
				return null;
			}
			if (!s_Registry.TryGetValue(path, out b) || b == null)
			{
				if (!File.Exists(path))
				{
					return null;
				}
				b = new AssetBundle(Path.GetFileName(path));
			}
			b.m_Loaded = true;
			return b;
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			AssetBundleCreateRequest r = new AssetBundleCreateRequest();
			r.assetBundle = LoadFromFile(path);
			r.isDone = true;
			return r;
		}

		public bool Contains(string name)
		{
			return Find(name, typeof(Object)) != null;
		}

		public string[] GetAllAssetNames()
		{
			string[] names = new string[m_Assets.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = m_Assets[i].Key;
			}
			return names;
		}

		Object Find(string name, Type type)
		{
			if (!m_Loaded)
			{
				return null;
			}
			for (int i = 0; i < m_Assets.Count; i++)
			{
				Object o = m_Assets[i].Value;
				if (string.Equals(m_Assets[i].Key, name, StringComparison.OrdinalIgnoreCase) && o != null && type.IsInstanceOfType(o))
				{
					return o;
				}
			}
			return null;
		}

		public Object LoadAsset(string name)
		{
			return Find(name, typeof(Object));
		}

		public Object LoadAsset(string name, Type type)
		{
			return Find(name, type);
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return Find(name, typeof(T)) as T;
		}

		public AssetBundleRequest LoadAssetAsync(string name, Type type)
		{
			AssetBundleRequest r = new AssetBundleRequest();
			r.asset = Find(name, type);
			r.allAssets = r.asset != null ? new Object[] { r.asset } : new Object[0];
			r.isDone = true;
			return r;
		}

		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
		{
			return LoadAssetAsync(name, typeof(T));
		}

		public Object[] LoadAllAssets()
		{
			List<Object> all = new List<Object>();
			if (m_Loaded)
			{
				for (int i = 0; i < m_Assets.Count; i++)
				{
					if (m_Assets[i].Value != null)
					{
						all.Add(m_Assets[i].Value);
					}
				}
			}
			return all.ToArray();
		}

		/// <summary>Until loaded again, the bundle gives no assets; the assets themselves are not destroyed.</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			m_Loaded = false;
		}
	}
}
