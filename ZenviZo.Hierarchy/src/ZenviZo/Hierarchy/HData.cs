/*
 * Ties a tree node to its layout rectangle and a position string, with a visibility flag that
 * starts as true; instances are marked serializable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy;

[Serializable]
public class HData
{
	internal Rectangle Rect;

	public TreeNode Node;

	internal string Positions;

	internal bool Visible = true;

	internal HData(Rectangle rect, ref TreeNode node, string positions)
	{
		Rect = rect;
		Node = node;
		Positions = positions;
	}
}
