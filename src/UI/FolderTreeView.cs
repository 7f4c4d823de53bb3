using System;
using System.IO;
using System.Windows.Forms;

namespace PowerRenamer.UI
{
	/// <summary>
	/// A tree of the file system: the roots first, each folder's subfolders read when it is
	/// expanded. Each node's Tag holds its folder path.
	/// </summary>
	public class FolderTreeView : TreeView
	{
		public FolderTreeView()
		{
			HideSelection = false;
		}

		public void InitFolderTreeView()
		{
			BeginUpdate();
			Nodes.Clear();
			foreach (string root in Directory.GetLogicalDrives())
				Nodes.Add(CreateNode(root, root));
			EndUpdate();
		}

		/// <summary>
		/// Expands the tree down to path (with "\" or "/" separators, a trailing one allowed) and
		/// selects the deepest folder of it that was found.
		/// </summary>
		public void DrillToFolder(string path)
		{
			foreach (TreeNode root in Nodes)
			{
				string[] parts = ShellOperations.PathParts(path, (string)root.Tag);
				if (parts == null) continue;
				TreeNode node = root;
				foreach (string part in parts)
				{
					FillNode(node);
					node.Expand();
					TreeNode child = FindChild(node, part, StringComparison.Ordinal);
					if (child == null) child = FindChild(node, part, StringComparison.OrdinalIgnoreCase);
					if (child == null) break;
					node = child;
				}
				SelectedNode = node;
				node.EnsureVisible();
				return;
			}
		}

		/// <summary>
		/// The selected folder's path, "" when no folder is selected.
		/// </summary>
		public string GetSelectedNodePath()
		{
			if (SelectedNode == null) return "";
			return (string)SelectedNode.Tag;
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			FillNode(e.Node);
			base.OnBeforeExpand(e);
		}

		private static TreeNode CreateNode(string text, string path)
		{
			TreeNode node = new TreeNode(text);
			node.Tag = path;
			// A placeholder child gives the node its expand button until its folders are read.
			node.Nodes.Add(new TreeNode(""));
			return node;
		}

		private static TreeNode FindChild(TreeNode node, string name, StringComparison comparison)
		{
			foreach (TreeNode child in node.Nodes)
			{
				if (string.Equals(child.Text, name, comparison)) return child;
			}
			return null;
		}

		private void FillNode(TreeNode node)
		{
			if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null) return;
			node.Nodes.Clear();
			string[] folders;
			try
			{
				folders = Directory.GetDirectories((string)node.Tag);
			}
			catch
			{
				return;
			}
			Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
			foreach (string folder in folders)
			{
				string name = Path.GetFileName(folder);
				TreeNode child = CreateNode(name, ShellOperations.JoinPath((string)node.Tag, name));
				try
				{
					if (Directory.GetDirectories(folder).Length == 0) child.Nodes.Clear();
				}
				catch
				{
					child.Nodes.Clear();
				}
				node.Nodes.Add(child);
			}
		}
	}
}
