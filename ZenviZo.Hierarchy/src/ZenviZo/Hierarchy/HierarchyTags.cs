/*
 * Exposes the chart's NodesByTag collection by tag. Reading an unknown tag creates and stores a
 * new node for it, so lookups can also add entries.
 */
namespace ZenviZo.Hierarchy
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class HierarchyTags : IEnumerable<HierarchyNode>
	{
		private HierarchyChart chart;

		internal HierarchyTags(ref HierarchyChart App)
		{
			chart = App;
		}

		/// <summary>
		/// Enumerates the nodes, not the tags; use Keys for the tags.
		/// </summary>
		public IEnumerator<HierarchyNode> GetEnumerator()
		{
			return this.chart.NodesByTag.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		[Category("Hierarchy_Node"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Gets the HierarchyNode with the specified node tag."), DefaultValue(null)]
		public HierarchyNode this[string tag]
		{
			get
			{
				if (!this.chart.NodesByTag.ContainsKey(tag))
				{
					this.chart.NodesByTag.Add(tag, new HierarchyNode(ref this.chart, null, tag));
				}
				return this.chart.NodesByTag[tag];
			}
		}

		/// <summary>
		/// Clears the chart's own collection, since this class keeps no copy.
		/// </summary>
		public void ClearTags()
		{
			this.chart.NodesByTag.Clear();
		}

		public void RemoveTag(string Tag)
		{
			this.chart.NodesByTag.Remove(Tag);
		}

		/// <summary>
		/// Same as the indexer: an existing tag returns its node instead of failing as a duplicate.
		/// </summary>
		public HierarchyNode Add(string name)
		{
			return this[name];
		}

		public bool Contains(string name)
		{
			return this.chart.NodesByTag.ContainsKey(name);
		}

		public IList<string> Keys()
		{
			return this.chart.NodesByTag.Keys;
		}
	}
}
