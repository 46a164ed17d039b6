/*
 * A WinForms tree that lists materials under six fixed type nodes, filters them by name, and
 * offers right-click menus to create, copy and delete materials while tracking which ones changed
 * or were deleted. MtrlTree owns a hidden root MtrlTree_Type whose children are the type nodes.
 * Each material is registered twice: by name in the tree's dictionary, and under a sort key in its
 * type node. After any change, filterByName sets each material's visibility and refreshUI rebuilds
 * the displayed TreeNodes from those two collections. Callers read modifiedMtrls and delMtrls,
 * then call resetModifiedMtrls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using IxmeNia.Util;
using IFWrapper;

namespace IxmeNia.UI
{
	// 材质面板
	[ToolboxItem(false)]
	class MtrlTree : TreeView
	{
		public MtrlTree(bool editable)
		{
			// m_editable must be set before createTypeNode runs, because that method reads it to
			// decide whether to attach the context menu.
			m_editable = editable;

			Dock = DockStyle.Fill;
			Scrollable = true;
			// Adds 6 pixels to the font height so rows are not cramped.
			ItemHeight = FontHeight + 6;
			TabStop = false;
			m_typeMenu = new MtrlTree_Type_Menu(this);
			m_mtrlMenu = new MtrlTree_Mtrl_Menu(this);
			// The root is never added to Nodes. Its refreshUI puts its children straight into the
			// tree's top level, so the type nodes appear as top-level rows.
			m_root = new MtrlTree_Type(this);

			m_typeNodes["Steel"] = createTypeNode(new DObject
			{
				{ "type", "Steel" },
				{ "name", "钢" }
			});
			m_typeNodes["Concrete"] = createTypeNode(new DObject
			{
				{ "type", "Concrete" },
				{ "name", "混凝土" }
			});
			m_typeNodes["RFBar"] = createTypeNode(new DObject
			{
				{ "type", "RFBar" },
				{ "name", "钢筋" }
			});
			m_typeNodes["RFMesh"] = createTypeNode(new DObject
			{
				{ "type", "RFMesh" },
				{ "name", "钢筋网" }
			});
			m_typeNodes["Timber"] = createTypeNode(new DObject
			{
				{ "type", "Timber" },
				{ "name", "木材" }
			});
			m_typeNodes["Misc"] = createTypeNode(new DObject
			{
				{ "type", "Misc" },
				{ "name", "其它" }
			});
		}

		public MtrlTree_Type root
		{
			get { return m_root; }
		}

		public bool editable
		{
			get { return m_editable; }
		}

		public MtrlPropsPage propsPage
		{
			get { return m_propsPage; }
			set { m_propsPage = value; }
		}

		public Action<MtrlTree_Node, MtrlTree_Node> onSelectChange
		{
			get { return m_onSelectChange; }
			set { m_onSelectChange = value; }
		}

		public String filter
		{
			get { return m_filter; }
			set
			{
				// A null or blank filter is normalised to "*", which every material passes. An
				// unchanged value returns early and skips the rebuild.
				var filter = value == null ? null : value.Trim();
				if (filter == null || filter.Length == 0)
				{
					filter = "*";
				}
				if (m_filter == filter)
				{
					return;
				}
				m_filter = filter;
				// The cached pattern is read by each MtrlTree_Mtrl.filterByName through
				// RegExprMatch, so it must be updated before m_root.filterByName runs.
				m_filterRegExpr = m_filter.ToRegExpr();
				m_root.filterByName();
				m_root.refreshUI();
				if (m_filter != "*")
				{
					// Expanding the tree makes matches nested under type nodes visible without
					// extra clicks.
					ExpandAll();
				}
			}
		}

		public String filterRegExpr
		{
			get { return m_filterRegExpr; }
		}

		public void reset()
		{
			// The displayed nodes are cleared first because clearChildren only drops the logical
			// parent links and leaves TreeView membership alone.
			Nodes.Clear();
			foreach (var typePair in m_typeNodes)
			{
				typePair.Value.clearChildren();
			}
			m_mtrlNodes.Clear();
			m_delMtrls.Clear();
			m_selectedNode = null;

			var mtrlBaseInfos = Native.queryMaterialBaseInfos();
			// The native array holds name/type pairs laid out flat. For example,
			// ["C30","Concrete","Q235","Steel"] gives two materials, and an odd trailing element
			// is ignored.
			var mtrlCount = mtrlBaseInfos.Length / 2;
			var mtrlList = new List<MtrlTree_Mtrl>();
			for (var i = 0; i < mtrlCount; ++i)
			{
				var mtrlName = mtrlBaseInfos[i * 2];
				var mtrlType = mtrlBaseInfos[i * 2 + 1];
				var mtrlNode = createMtrlNode(new DObject
				{
					{ "type", mtrlType },
					{ "name", mtrlName }
				});
				mtrlList.Add(mtrlNode);
			}
			m_root.filterByName();
			m_root.refreshUI();
		}

		public MtrlTree_Type createTypeNode(DObject props)
		{
			var typeNode = new MtrlTree_Type(this, props);
			if (m_editable)
			{
				typeNode.ContextMenuStrip = m_typeMenu;
			}
			m_root.addChild(typeNode);
			return typeNode;
		}

		public MtrlTree_Mtrl createMtrlNode(DObject props)
		{
			var mtrlNode = new MtrlTree_Mtrl(this, props);
			if (m_editable)
			{
				mtrlNode.ContextMenuStrip = m_mtrlMenu;
			}
			// The constructor's call to modify marks every new key as modified, so this flag is
			// cleared to make loaded materials count as unchanged.
			mtrlNode.modified = false;
			// A duplicate name returns null and the node is not registered. A type that is not one
			// of the six keys throws KeyNotFoundException at m_typeNodes.
			if (m_mtrlNodes.ContainsKey(mtrlNode.name))
			{
				return null;
			}
			m_mtrlNodes[mtrlNode.name] = mtrlNode;
			m_typeNodes[mtrlNode.type].addChild(mtrlNode);
			return mtrlNode;
		}

		public void delMtrlNode(MtrlTree_Mtrl node)
		{
			// parent is the logical MtrlTree_Type and Parent is the TreeNode it is shown under, so
			// both links are cleared.
			if (node.parent != null)
			{
				node.parent.removeChild(node);
			}
			if (node.Parent != null)
			{
				node.Parent.Nodes.Remove(node);
			}
			m_mtrlNodes.Remove(node.name);
			m_typeNodes[node.type].removeChild(node);
			// The name is recorded so delMtrls can report it until resetModifiedMtrls runs.
			m_delMtrls.Add(node.name);
		}

		public SortedSet<String> delMtrls
		{
			get { return m_delMtrls; }
		}

		public bool renameMtrl(MtrlTree_Mtrl node, String newName)
		{
			if (node == null || String.IsNullOrEmpty(newName) || node.name == newName)
			{
				return false;
			}
			if (m_mtrlNodes.ContainsKey(newName))
			{
				return false;
			}
			// oldName must be captured before the name setter runs, because the parent's sorted
			// dictionary is keyed by the old name's sort key. The setter also marks the node
			// modified.
			var oldName = node.name;
			node.name = newName;
			if (node.parent != null)
			{
				node.parent.onMtrlNameChanged(node, oldName, newName);
			}
			m_mtrlNodes.Remove(oldName);
			// A rename appears as the old name in delMtrls, plus the node under its new name in
			// modifiedMtrls.
			m_delMtrls.Add(oldName);
			m_mtrlNodes[newName] = node;
			selectedNode = node;
			Invalidate();
			return true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// refreshUI clears and re-adds nodes, which can drop the TreeView selection, so the
			// current selection is saved and restored. The field is reset so the refresh runs only
			// once per mark.
			if (m_uiDirtyType != null)
			{
				var curSelected = selectedNode;
				m_uiDirtyType.refreshUI();
				if (curSelected != null)
				{
					selectedNode = curSelected;
				}
				m_uiDirtyType = null;
			}
		}

		// 寻找新的不冲突的材质名
		public String validMtrlName(String name)
		{
			if (!m_mtrlNodes.ContainsKey(name))
			{
				return name;
			}
			int suffix = 1;
			// Example: if "新材质等级" and "新材质等级1" both exist, the loop stops at 2 and returns
			// "新材质等级2".
			while (m_mtrlNodes.ContainsKey(name + suffix))
			{
				++suffix;
			}
			return name + suffix;
		}

		// 设置选中
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			// Setting SelectedNode inside the selectedNode setter raises AfterSelect again. This
			// check stops that from recursing.
			if (selectedNode != e.Node)
			{
				selectedNode = e.Node as MtrlTree_Node;
			}
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);

			if (e.Node == null)
			{
				return;
			}
			selectedNode = e.Node as MtrlTree_Node;
		}

		protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseDoubleClick(e);
			if (nodeMouseDoubleClick != null)
			{
				nodeMouseDoubleClick(e);
			}
		}

		// 阻止回车键从tree上发出的声音
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);

			// The character codes for Escape, Return and Tab match the Keys values 27, 13 and 9,
			// so the cast lets those keys be matched here.
			switch ((Keys)e.KeyChar)
			{
				case Keys.Escape:
				case Keys.Return:
				case Keys.Tab:
					{
						e.Handled = true;
						break;
					}
			}
		}

		public MtrlTree_Node selectedNode
		{
			get { return m_selectedNode; }
			set
			{
				// Keeps the typed selection and the TreeView's own SelectedNode in step, and fires
				// onSelectChange only when the node actually changes.
				var oldNode = m_selectedNode;
				m_selectedNode = value;
				SelectedNode = value;
				Select();
				if (oldNode != m_selectedNode)
				{
					onSelectChange(oldNode, m_selectedNode);
				}
			}
		}

		public String selectedMtrl
		{
			get
			{
				if (m_selectedNode != null && m_selectedNode is MtrlTree_Mtrl)
				{
					return m_selectedNode.name;
				}
				// Returns an empty string when nothing is selected or a type node is selected.
				// Setting a name that is unknown or null clears the selection.
				return "";
			}
			set
			{
				if (value != null && m_mtrlNodes.ContainsKey(value))
				{
					selectedNode = m_mtrlNodes[value];
				}
				else
				{
					selectedNode = null;
				}
			}
		}

		public List<MtrlTree_Mtrl> modifiedMtrls
		{
			get
			{
				var list = new List<MtrlTree_Mtrl>();
				// Only materials registered by name are checked, so deleted nodes never appear in
				// this list.
				foreach (var pair in m_mtrlNodes)
				{
					var node = pair.Value;
					if (node.modified)
					{
						list.Add(node);
					}
				}
				return list;
			}
		}

		public void resetModifiedMtrls()
		{
			foreach (var pair in m_mtrlNodes)
			{
				var node = pair.Value;
				node.modified = false;
			}
			m_delMtrls.Clear();
		}

		private MtrlTree_Type m_root;
		private bool m_editable = true;
		private MtrlPropsPage m_propsPage;
		private MtrlTree_Type_Menu m_typeMenu;
		private MtrlTree_Mtrl_Menu m_mtrlMenu;
		private Action<MtrlTree_Node, MtrlTree_Node> m_onSelectChange;
		private Dictionary<String, MtrlTree_Type> m_typeNodes = new Dictionary<String, MtrlTree_Type>();
		private Dictionary<String, MtrlTree_Mtrl> m_mtrlNodes = new Dictionary<String, MtrlTree_Mtrl>();
		private SortedSet<String> m_delMtrls = new SortedSet<String>();
		private MtrlTree_Node m_selectedNode;
		private String m_filter = "*";
		private String m_filterRegExpr = "*".ToRegExpr();
		private MtrlTree_Type m_uiDirtyType;
		public Action<TreeNodeMouseClickEventArgs> nodeMouseDoubleClick;
	}

	// 材质节点
	class MtrlTree_Mtrl : MtrlTree_Node
	{
		public MtrlTree_Mtrl(MtrlTree tree) : base(tree) { }
		public MtrlTree_Mtrl(MtrlTree tree, DObject props) : base(tree, props) { }

		public bool visible
		{
			get { return m_visible; }
			set { m_visible = value; }
		}

		public void filterByName()
		{
			var filter = m_tree.filter;
			// The string checks short-circuit, so RegExprMatch runs only for a real pattern.
			m_visible = filter == null || filter.Length == 0 || filter == "*" || name.RegExprMatch(m_tree.filterRegExpr);
		}

		protected bool m_visible = true;
	}

	// 右键菜单
	[ToolboxItem(false)]
	class MtrlTree_Mtrl_Menu : SubMenuBase
	{
		public MtrlTree_Mtrl_Menu(MtrlTree tree)
		{
			m_tree = tree;
			AddItems(
				NewItem("新建材质", NewMtrl_Click, null),
				NewItem("复制材质", CopyMtrl_Click, null),
				NewItem("删除材质", DelMtrl_Click, null)
			);
		}

		private void NewMtrl_Click(System.Object sender, System.EventArgs e)
		{
			// The new material goes beside the selected one, using the same type. Nothing happens
			// when a type node is selected.
			var node = m_tree.selectedNode as MtrlTree_Mtrl;
			if (node == null)
			{
				return;
			}
			var mtrlNode = m_tree.createMtrlNode(new DObject
			{
				{ "type", node.type },
				{ "name", m_tree.validMtrlName("新材质等级") },
				{ "alias_name1", "" },
				{ "alias_name2", "" },
				{ "alias_name3", "" }
			});
			mtrlNode.modified = true;
			// Visibility is computed against the current filter before refreshUI rebuilds the
			// parent's children.
			mtrlNode.filterByName();
			mtrlNode.parent.refreshUI();
			m_tree.selectedNode = mtrlNode;
		}

		private void CopyMtrl_Click(System.Object sender, System.EventArgs e)
		{
			var node = m_tree.selectedNode as MtrlTree_Mtrl;
			if (node == null)
			{
				return;
			}
			// Cloning copies all properties of the source. Example: "C30" becomes "C30副本", or
			// "C30副本1" if that name is already taken.
			var props = node.props.Clone();
			props["name"] = m_tree.validMtrlName(node.name + "副本");
			var mtrlNode = m_tree.createMtrlNode(props);
			if (mtrlNode == null)
			{
				return;
			}
			mtrlNode.modified = true;
			node.parent.refreshUI();
			m_tree.selectedNode = mtrlNode;
		}

		private void DelMtrl_Click(System.Object sender, System.EventArgs e)
		{
			var node = m_tree.selectedNode as MtrlTree_Mtrl;
			m_tree.delMtrlNode(node);
		}

		private MtrlTree m_tree;
	}

	// 节点
	class MtrlTree_Node : TreeNode
	{
		/// <summary>
		/// Holds a material's or type's properties in a DObject. The constructor that takes props
		/// merges them through modify, which sets modified.
		/// </summary>
		public MtrlTree_Node(MtrlTree tree) { m_tree = tree; }
		public MtrlTree_Node(MtrlTree tree, DObject props)
		{
			m_tree = tree;
			modify(props);
		}

		public virtual void dispose()
		{
			if (m_parent != null)
			{
				m_parent.removeChild(this);
				m_parent = null;
			}
			Remove();
		}

		public String type
		{
			get
			{
				// A missing key yields an empty string rather than null.
				if (!m_props.ContainsKey("type"))
				{
					return "";
				}
				return m_props["type"] as String;
			}
		}

		public String name
		{
			get
			{
				if (!m_props.ContainsKey("name"))
				{
					return "";
				}
				return m_props["name"] as String;
			}
			set
			{
				// The setter does not re-sort the parent's m_mtrls. Callers such as renameMtrl
				// call onMtrlNameChanged themselves.
				m_props["name"] = value == null ? "" : value;
				Text = value;
				modified = true;
			}
		}

		public virtual DObject props
		{
			get { return m_props; }
		}

		// 修改值，输入值会与实际属性取合集
		public virtual void modify(DObject value)
		{
			if (value == null)
			{
				return;
			}
			// Only string, double, bool and DObject values are merged, and values of any other
			// type are skipped. A key is written, and the node marked modified, only when it is
			// new or its value differs.
			foreach (var pair in value)
			{
				if (pair.Value is String)
				{
					var v = pair.Value as String;
					if (!m_props.ContainsKey(pair.Key) || v != m_props.GetString(pair.Key, ""))
					{
						var oldName = name;
						m_props[pair.Key] = v;
						// A name change also updates the displayed text and re-keys the node in
						// its parent's sorted dictionary, using the name captured before the
						// write.
						if (pair.Key == "name")
						{
							Text = v;
							if (m_parent != null)
							{
								m_parent.onMtrlNameChanged(this, oldName, v);
							}
						}
						m_modified = true;
					}
				}
				else if (pair.Value is double)
				{
					var v = (double)pair.Value;
					if (!m_props.ContainsKey(pair.Key) || v != m_props.GetDouble(pair.Key, 0d))
					{
						m_props[pair.Key] = v;
						m_modified = true;
					}
				}
				else if (pair.Value is bool)
				{
					var v = (bool)pair.Value;
					if (!m_props.ContainsKey(pair.Key) || v != m_props.GetBool(pair.Key, false))
					{
						m_props[pair.Key] = v;
						m_modified = true;
					}
				}
				else if (pair.Value is DObject)
				{
					var v = pair.Value as DObject;
					if (!m_props.ContainsKey(pair.Key) || !(v).Equals(m_props[pair.Key]))
					{
						// Nested objects are cloned, so later edits to the input do not reach the
						// stored properties.
						m_props[pair.Key] = v.Clone();
						m_modified = true;
					}
				}
			}
		}

		public bool modified
		{
			get { return m_modified; }
			set { m_modified = value; }
		}

		public MtrlTree_Type parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

		public bool isRoot()
		{
			return m_tree.root == this;
		}

		protected MtrlTree m_tree;
		protected MtrlTree_Type m_parent;
		protected bool m_modified;
		protected DObject m_props = new DObject();
	}

	// 树形节点
	class MtrlTree_Type : MtrlTree_Node
	{
		public MtrlTree_Type(MtrlTree tree) : base(tree) { }
		public MtrlTree_Type(MtrlTree tree, DObject props) : base(tree, props) { }
		public override void dispose()
		{
			// Only sub-types are unlinked from the TreeView here. Material nodes are dropped from
			// the dictionary but stay wherever they are shown.
			foreach (var type in m_subTypes)
			{
				type.parent = null;
				type.Remove();
			}
			m_subTypes.Clear();
			m_mtrls.Clear();
			base.dispose();
		}

		public SortedDictionary<String, MtrlTree_Mtrl> mtrls
		{
			get { return m_mtrls; }
		}

		public void addChild(MtrlTree_Node child)
		{
			if (child.parent == this)
			{
				return;
			}
			// A child has at most one logical parent, so it is detached from the old one first.
			if (child.parent != null)
			{
				child.parent.removeChild(child);
			}

			if (child is MtrlTree_Type)
			{
				m_subTypes.Add(child as MtrlTree_Type);
			}
			else if (child is MtrlTree_Mtrl)
			{
				// Names with the same sort key share one slot, and the later one replaces the
				// earlier. For example, "C5" and "C05" both map to "C000005".
				m_mtrls[_mtrlSortKey(child.name)] = child as MtrlTree_Mtrl;
			}
			child.parent = this;
		}

		public void addChildren(List<MtrlTree_Node> children)
		{
			foreach (var child in children)
			{
				if (child.parent != this)
				{
					if (child.parent != null)
					{
						child.parent.removeChild(child);
					}
					if (child is MtrlTree_Type)
					{
						m_subTypes.Add(child as MtrlTree_Type);
					}
					else if (child is MtrlTree_Mtrl)
					{
						m_mtrls[_mtrlSortKey(child.name)] = child as MtrlTree_Mtrl;
					}
					child.parent = this;
				}
			}
		}

		// 必须在其自身遍历完成时调用
		public void removeChild(MtrlTree_Node child)
		{
			child.parent = null;
			if (child is MtrlTree_Type)
			{
				m_subTypes.Remove(child as MtrlTree_Type);
			}
			else if (child is MtrlTree_Mtrl)
			{
				m_mtrls.Remove(_mtrlSortKey(child.name));
			}
		}

		public void clearChildren()
		{
			foreach (var type in m_subTypes)
			{
				type.parent = null;
			}
			m_subTypes.Clear();
			foreach (var pair in m_mtrls)
			{
				pair.Value.parent = null;
			}
			m_mtrls.Clear();
		}

		protected bool filterMtrl(MtrlTree_Mtrl mtrl)
		{
			// True when the material's type string equals this node's type.
			return type == mtrl.type;
		}

		// 递归对类型下所有材质树节点的名字进行过滤
		public virtual void filterByName()
		{
			foreach (var type in m_subTypes)
			{
				type.filterByName();
			}

			foreach (var pair in m_mtrls)
			{
				pair.Value.filterByName();
			}
		}

		// 递归设置更新子树的显示与隐藏，返回子树中材质节点的显示情况
		public virtual bool refreshUI()
		{
			// Suspending layout batches the many Remove and Add calls that _refreshUI makes.
			m_tree.SuspendLayout();
			var hasVisibleMtrls = _refreshUI();
			m_tree.ResumeLayout();
			return hasVisibleMtrls;
		}

		// 重排序
		public void onMtrlNameChanged(MtrlTree_Node child, String oldName, String newName)
		{
			if (child is MtrlTree_Mtrl)
			{
				m_mtrls.Remove(_mtrlSortKey(oldName));
				m_mtrls[_mtrlSortKey(newName)] = child as MtrlTree_Mtrl;
			}
		}

		// 递归刷新子树UI，先子类型，再材质名
		protected bool _refreshUI()
		{
			var hasNewNodes = false;
			// With the "*" filter a type is shown even when it is empty. Under any other filter it
			// is shown only if some descendant material is visible.
			var hasModifiedNodes = m_tree.filter == "*";
			if (m_tree.root == this)
			{
				m_tree.Nodes.Clear();
				foreach (var type in m_subTypes)
				{
					if (type._refreshUI())
					{
						hasNewNodes = true;
						// A TreeNode can belong to only one collection, so each node is removed
						// from wherever it was shown before being added again.
						type.Remove();
						m_tree.Nodes.Add(type);
					}
				}
				foreach (var pair in m_mtrls)
				{
					if (pair.Value.visible)
					{
						hasNewNodes = true;
						var node = pair.Value;
						node.Remove();
						m_tree.Nodes.Add(node);
					}
				}
			}
			else
			{
				Nodes.Clear();
				foreach (var type in m_subTypes)
				{
					if (type._refreshUI())
					{
						hasNewNodes = true;
						type.Remove();
						Nodes.Add(type);
					}
				}
				foreach (var pair in m_mtrls)
				{
					if (pair.Value.visible)
					{
						hasNewNodes = true;
						var node = pair.Value;
						node.Remove();
						Nodes.Add(node);
					}
				}
			}
			return hasNewNodes || hasModifiedNodes;
		}

		// 材质名的排序算法
		// 数字部分独立排序
		protected String _mtrlSortKey(String name)
		{
			// Each run of digits is left-padded with zeros to 6 characters, so numbers compare by
			// value. Example: "C5" becomes "C000005" and "C30" becomes "C000030", so C5 sorts
			// first. Runs longer than six digits are left as they are.
			var sortKey = "";
			var sortNum = "";
			var chars = name.ToCharArray();
			foreach (var i in chars)
			{
				if ((i < '0' || i > '9'))
				{
					if (sortNum.Length > 0)
					{
						sortKey += sortNum.PadLeft(6, '0');
						sortNum = "";
					}
					sortKey += i;
				}
				else
				{
					sortNum += i;
				}
			}
			if (sortNum.Length > 0)
			{
				sortKey += sortNum.PadLeft(6, '0');
			}
			return sortKey;
		}

		protected List<MtrlTree_Type> m_subTypes = new List<MtrlTree_Type>();
		protected SortedDictionary<String, MtrlTree_Mtrl> m_mtrls = new SortedDictionary<String, MtrlTree_Mtrl>();
	}

	// 右键菜单
	[ToolboxItem(false)]
	class MtrlTree_Type_Menu : SubMenuBase
	{
		public MtrlTree_Type_Menu(MtrlTree tree)
		{
			m_tree = tree;
			AddItems(
				NewItem("新建材质", NewMtrl_Click, null)
			);
		}

		private void NewMtrl_Click(System.Object sender, System.EventArgs e)
		{
			// Creates a material of the selected type node's type, with a unique default name and
			// empty alias properties, then refreshes that type and selects the new node.
			var node = m_tree.selectedNode as MtrlTree_Type;
			var mtrlNode = m_tree.createMtrlNode(new DObject
			{
				{ "type", node.type },
				{ "name", m_tree.validMtrlName("新材质等级") },
				{ "alias_name1", "" },
				{ "alias_name2", "" },
				{ "alias_name3", "" }
			});
			mtrlNode.modified = true;
			mtrlNode.parent.refreshUI();
			m_tree.selectedNode = mtrlNode;
		}

		private MtrlTree m_tree;
	}
}
