/*
 * A UI Graphic that draws nothing, because its base vertices are cleared.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class GraphicCast : Graphic
	{
		protected override void OnFillVBO(List<UIVertex> vbo)
		{
			base.OnFillVBO(vbo);
			vbo.Clear();
		}
	}
}
