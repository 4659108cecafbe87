/*
 * Sorts one level of tree nodes in place by repeated passes of adjacent swaps, comparing node Text
 * unless another comparer is passed, and keeps the tree's selected node selected.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MonitorManager
{
	public class TreeNodesSorter
	{
		private class TitleComparer : IComparer 
		{
			public int Compare(Object a, Object b) 
			{
				return ((TreeNode)a).Text.CompareTo(((TreeNode)b).Text);
			}
		}

		public static void Sort( System.Windows.Forms.TreeNodeCollection nodes ) {
			Sort(nodes, new TitleComparer());		
		}
		public static void Sort( System.Windows.Forms.TreeNodeCollection nodes, IComparer comparer ) {
			// Moving the selected node drops it from the selection, so it is selected again after.
			TreeView view = nodes.Count > 0 ? nodes[0].TreeView : null;
			TreeNode selected = view == null ? null : view.SelectedNode;
			bool anyPermutation = false;
			// Passes repeat until one makes no swap; nodes "b", "a", "c" take one swapping pass
			// and then one clean pass.
			do {
				anyPermutation = false;
				for (int i=0; i<nodes.Count-1; i++) {
					if ( comparer.Compare(nodes[i], nodes[i+1]) > 0) {
						// exchange nodes
						TreeNode node = nodes[i+1];
						// Removing the later node and inserting it at i moves it ahead of the
						// earlier one.
						nodes.Remove(node);
						nodes.Insert(i, node);
						anyPermutation = true;
					}
				}
			} while (anyPermutation);
			if (selected != null)
				view.SelectedNode = selected;
		}
	}
}
