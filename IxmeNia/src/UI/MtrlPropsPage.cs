/*
 * Edits the properties of one material tree node: three alias names, profile and plate density,
 * modulus of elasticity, Poisson's ratio and thermal expansion. Assigning node first saves the
 * inputs to the node shown before. It then fills the inputs from the new node's props and shows
 * the page, and a null node hides the page instead. saveToNode gathers the inputs into a new
 * DObject and passes it to the node's modify. updateDispUnitEnob rereads the display-unit options
 * into the unit labels and inputs, and editable switches read-only on all eight inputs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IFWrapper;
using IxmeNia.Util;
using IxmeNia.Localization;


namespace IxmeNia.UI
{
    [ToolboxItem(false)]
    partial class MtrlPropsPage : UserControl
    {
        
        /// <summary>
        /// The designer controls must exist before _initControls uses them; with no node yet, its
        /// loadFromNode call leaves the page hidden.
        /// </summary>
        public MtrlPropsPage()
        {
            this.InitializeComponent();
            this._initControls();
        }

        /// <summary>
        /// Node being edited; while null the page is hidden and saveToNode writes nothing.
        /// </summary>
        private MtrlTree_Mtrl m_node = null;

        /// <summary>
        /// Fills the parent and starts hidden, so the page only appears once a node is loaded.
        /// </summary>
        private void _initControls()
        {
            this.AutoScroll = true;
            this.Dock = DockStyle.Fill;
            this.Visible = false;
            this.TabStop = false;

            this.loadFromNode();
        }

        private bool m_editable = true;
        public bool editable
        {
            get
            {
                return this.m_editable;
            }
            set
            {
                this.m_editable = value;

                // Only the eight inputs are locked; labels and tabs are unchanged.
                this.tb_alias_name1.ReadOnly = !value;
                this.tb_alias_name2.ReadOnly = !value;
                this.tb_alias_name3.ReadOnly = !value;
                this.tb_profile_density.ReadOnly = !value;
                this.tb_plate_density.ReadOnly = !value;
                this.tb_modulus_of_elasticity.ReadOnly = !value;
                this.tb_poissons_ratio.ReadOnly = !value;
                this.tb_thermal_dilatation.ReadOnly = !value;
            }
        }

        /// <summary>
        /// Returns false when no node is set. Alias names are trimmed, so " steel " is stored as
        /// "steel"; numeric fields are stored as the inputs' double values.
        /// </summary>
        public bool saveToNode()
        {
            if (this.m_node == null)
            {
                return false;
            }


            DObject props = new DObject();
            props["alias_name1"] = this.tb_alias_name1.Text.Trim();
            props["alias_name2"] = this.tb_alias_name2.Text.Trim();
            props["alias_name3"] = this.tb_alias_name3.Text.Trim();
            props["profile_density"] = this.tb_profile_density.Value;
            props["plate_density"] = this.tb_plate_density.Value;
            props["modulus_of_elasticity"] = this.tb_modulus_of_elasticity.Value;
            props["poissons_ratio"] = this.tb_poissons_ratio.Value;
            props["thermal_dilatation"] = this.tb_thermal_dilatation.Value;

            this.m_node.modify(props);

            return true;
        }

        /// <summary>
        /// Missing keys fall back to an empty name or 0, so no value from the previous node stays
        /// in an input.
        /// </summary>
        public void loadFromNode()
        {
            if (this.m_node == null)
            {
                this.Visible = false;
                return;
            }
            DObject props = this.node.props;

            this.tb_alias_name1.Text = props.GetString("alias_name1", "");
            this.tb_alias_name2.Text = props.GetString("alias_name2", "");
            this.tb_alias_name3.Text = props.GetString("alias_name3", "");
            this.tb_profile_density.Value = props.GetDouble("profile_density", 0);
            this.tb_plate_density.Value = props.GetDouble("plate_density", 0);
            this.tb_modulus_of_elasticity.Value = props.GetDouble("modulus_of_elasticity", 0);
            this.tb_poissons_ratio.Value = props.GetDouble("poissons_ratio", 0);
            this.tb_thermal_dilatation.Value = props.GetDouble("thermal_dilatation", 0);
            
            this.Visible = true;
        }

        public MtrlTree_Mtrl node
        {
            get
            {
                return this.m_node;
            }
            set
            {
                // Assigning the same node again neither saves nor reloads, so unsaved edits stay
                // in the inputs.
                if (this.m_node == value)
                {
                    return;
                }

                // Edits are written back before m_node changes; otherwise they would be lost or
                // saved onto the new node.
                if (this.m_node != null)
                {
                    this.saveToNode();
                }

                if (value == null)
                {
                    this.m_node = null;
                    this.Visible = false;
                    return;
                }

                this.m_node = value;
                this.loadFromNode();
            }
        }

        /// <summary>
        /// Both densities read the unit_mtrl_density option. Each label shows the option localized
        /// under "unit", and each input takes the option's raw text as its display unit.
        /// </summary>
        public void updateDispUnitEnob()
        {
            lb_profile_density_unit.Text = Lang.Local(Utils.ToStr(Native.options("unit_mtrl_density"), ""), "unit");
            tb_profile_density.UnitDisplay = Utils.ToStr(Native.options("unit_mtrl_density"), "");

            lb_plate_density_unit.Text = Lang.Local(Utils.ToStr(Native.options("unit_mtrl_density"), ""), "unit");
            tb_plate_density.UnitDisplay = Utils.ToStr(Native.options("unit_mtrl_density"), "");

            lb_modulus_of_elasticity_unit.Text = Lang.Local(Utils.ToStr(Native.options("unit_mtrl_modulus"), ""), "unit");
            tb_modulus_of_elasticity.UnitDisplay = Utils.ToStr(Native.options("unit_mtrl_modulus"), "");

            lb_poissons_ratio_unit.Text = Lang.Local(Utils.ToStr(Native.options("unit_mtrl_ratio"), ""), "unit");
            tb_poissons_ratio.UnitDisplay = Utils.ToStr(Native.options("unit_mtrl_ratio"), "");

            lb_thermal_dilatation_unit.Text = Lang.Local(Utils.ToStr(Native.options("unit_mtrl_thermal_coeff"), ""), "unit");
            tb_thermal_dilatation.UnitDisplay = Utils.ToStr(Native.options("unit_mtrl_thermal_coeff"), "");
        }
    }
}
