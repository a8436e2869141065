// Stand-in for the Unity engine: UnityEngine.UI's Graphic, Text and UIVertex.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public struct UIVertex
	{
		public Vector3 position;
	}

	/// <summary>Drawn at the end of every frame while enabled: its vertices are built through OnFillVBO.</summary>
	public abstract class Graphic : MonoBehaviour
	{
		/// <summary>The size of its rect, centred on the object.</summary>
		public Vector2 sizeDelta = new Vector2 (100, 100);

		/// <summary>The vertices of the last draw, for the host to read.</summary>
		public readonly List<UIVertex> vertices = new List<UIVertex> ();

		internal void Draw ()
		{
			vertices.Clear ();
			OnFillVBO (vertices);
		}

		/// <summary>Puts the four corners of its rect in.</summary>
		protected virtual void OnFillVBO (List<UIVertex> vbo)
		{
			float w = sizeDelta.x / 2, h = sizeDelta.y / 2;
			foreach (var corner in new [] { new Vector2 (-w, -h), new Vector2 (-w, h), new Vector2 (w, h), new Vector2 (w, -h) })
				vbo.Add (new UIVertex { position = transform.position + (Vector3)corner });
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}
}
