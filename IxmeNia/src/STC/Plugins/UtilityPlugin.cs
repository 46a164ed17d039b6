/*
 * Base class for utility plugins. Its virtual members return defaults: empty strings, shortcut
 * support on, always valid, and click handlers that do nothing. Subclasses override them.
 */
using System;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.Geometry;
using IxmeNia.STC.Object3D;

namespace IxmeNia.STC.Plugins
{
	/// <summary>
	/// 工具类插件基类,该类应允许代码二次开发
	/// </summary>
	public class UtilityPlugin : Plugin
	{
		protected UtilityPlugin() : base() { }

		/// <summary>工具路径</summary>
		public virtual string FilePath
		{
			get
			{
				return base.FilePath;
			}
		}

		public virtual string UtilityName
		{
			get { return ""; }
		}

		public virtual string UtilityDescription
		{
			get { return ""; }
		}

		public virtual string UtilityShortDescription
		{
			get { return ""; }
		}

		public virtual bool SupportShortCut
		{
            get { return true; }
		}

		public virtual string UtilityButtonText
		{
			get { return ""; }
		}

		public virtual bool IsUtilityValid()
		{
			return true;
		}

		public virtual void OnClick(object sender, EventArgs e, Keys ctrlKeys, DObject paras)
		{
			
		}

		public virtual void OnDoubleClick(object sender, EventArgs e, Keys ctrlKeys, DObject paras)
        {

        }
    }
}
