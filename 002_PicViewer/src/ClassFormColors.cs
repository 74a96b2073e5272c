/*
 * Holds the colour set the forms of the programs are painted with: a current set and a default
 * set of seven colours (ColorType). AssignColorsToForm walks every control of a form and colours it
 * by its kind (input boxes, buttons, panels, other controls), leaving out excluded controls and,
 * for AddExcludedControlWithSubcontrols, everything inside them; a button panel takes the form
 * colour. ResetDefaultColors and ResetDefaultColorsDark fill the default set, ResetColors copies it
 * into the current one. The current set is saved to and loaded from a ClassInit as ARGB integers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    /// <summary>
    /// One object holds a whole colour set. Forms keep no colours of their own: AssignColorsToForm
    /// repaints them from the current array, and the default array matters only when ResetColors
    /// copies it over.
    /// </summary>
    public class ClassFormColors
    {
        /// <summary>
        /// Each value is also an index into both colour arrays and into FCOL_ENTRY. The enum order
        /// must therefore match the key order there and the argument order of SetDefaults; for
        /// example Button is 3, which selects "ColorButton".
        /// </summary>
        public enum ColorType { EditFont, Edit, ButtonFont, Button, ControlFont, Form, Panel }

        /// <summary>
        /// Both colour arrays are sized by this array's length, so a ColorType value without a key
        /// here would index past their end.
        /// </summary>
        private static string[] FCOL_ENTRY = { "ColorEditFont", "ColorEdit", "ColorButtonFont",
            "ColorButton", "ColorControlFont", "ColorForm", "ColorPanel" };

        private Color[] m_taColors;
        /// <summary>
        /// Written only by SetDefaults and SetDefaultColorsFromForm, and applied by ResetColors.
        /// </summary>
        private Color[] m_taDefaultColors;
        /// <summary>
        /// Matched with List.Contains, so only the very control object that was registered is
        /// skipped, not others of its kind.
        /// </summary>
        private List<Control> m_tlExcluded;
        private List<Control> m_tlExcludedWithSubcontrols;
        private List<Control> m_tlButtonPanels;

        /// <summary>
        /// The arrays must exist before ResetDefaultColors copies into them. ResetColors runs last,
        /// so a new object starts with the system colours as its current set.
        /// </summary>
        public ClassFormColors()
        {
            m_taColors = new Color[FCOL_ENTRY.Length];
            m_taDefaultColors = new Color[FCOL_ENTRY.Length];
            m_tlExcluded = new List<Control>();
            m_tlExcludedWithSubcontrols = new List<Control>();
            m_tlButtonPanels = new List<Control>();
            ResetDefaultColors();
            ResetColors();
        }

        public Color GetColor(ColorType tType)
        {
            // The enum value is the array index; each of the seven declared values is in range.
            return m_taColors[(int)tType];
        }

        public void SetColor(ColorType tType, Color tColor)
        {
            m_taColors[(int)tType] = tColor;
        }

        public void ResetDefaultColors()
        {
            // Arguments follow the ColorType order: edit text and back, button text and back,
            // control text, form, panel. Form and panel both take the system control colour.
            SetDefaults(SystemColors.WindowText, SystemColors.Window, SystemColors.ControlText,
                SystemColors.Control, SystemColors.ControlText, SystemColors.Control, SystemColors.Control);
        }

        public void ResetDefaultColorsDark()
        {
            // Fixed opaque colours, light text on dark grey. Only the defaults change, so forms
            // show them after ResetColors and AssignColorsToForm.
            SetDefaults(Color.FromArgb(230, 230, 230), Color.FromArgb(45, 45, 48), Color.FromArgb(230, 230, 230),
                Color.FromArgb(70, 70, 74), Color.FromArgb(220, 220, 220), Color.FromArgb(32, 32, 34),
                Color.FromArgb(50, 50, 54));
        }

        private void SetDefaults(params Color[] taColors)
        {
            // Copied from index 0: seven colours replace the whole default set, and a longer array
            // does not fit, so Array.CopyTo throws.
            taColors.CopyTo(m_taDefaultColors, 0);
        }

        // current colours from the defaults
        public void ResetColors()
        {
            m_taDefaultColors.CopyTo(m_taColors, 0);
        }

        // the designer colours of a form become the defaults and the current colours
        public void SetDefaultColorsFromForm(Form tForm)
        {
            // Both searches go depth-first through the designer's control tree, so the first
            // matching control in Controls order supplies the colours.
            Control tEdit = FindControl(tForm, true), tButton = FindControl(tForm, false);

            m_taDefaultColors[(int)ColorType.Form] = tForm.BackColor;
            m_taDefaultColors[(int)ColorType.Panel] = tForm.BackColor;
            m_taDefaultColors[(int)ColorType.ControlFont] = tForm.ForeColor;
            // If the form has no edit control or button, those entries keep their previous
            // defaults.
            if (tEdit != null)
            {
                m_taDefaultColors[(int)ColorType.Edit] = tEdit.BackColor;
                m_taDefaultColors[(int)ColorType.EditFont] = tEdit.ForeColor;
            }
            if (tButton != null)
            {
                m_taDefaultColors[(int)ColorType.Button] = tButton.BackColor;
                m_taDefaultColors[(int)ColorType.ButtonFont] = tButton.ForeColor;
            }
            // The current set is overwritten too, so colours changed through SetColor are lost.
            ResetColors();
        }

        private Control FindControl(Control tParent, bool bEdit)
        {
            // Each child is tested before its own children are searched; null comes back only when
            // no control in the subtree matches.
            foreach (Control tChild in tParent.Controls)
            {
                if (bEdit ? IsEdit(tChild) : tChild is Button)
                    return tChild;
                Control tFound = FindControl(tChild, bEdit);
                if (tFound != null)
                    return tFound;
            }
            return null;
        }

        private static bool IsEdit(Control tControl)
        {
            // TextBoxBase, ListControl and UpDownBase are base classes, so text boxes, list and
            // combo boxes and up-down controls all count as edit controls.
            return tControl is TextBoxBase || tControl is ListControl || tControl is ListView
                || tControl is TreeView || tControl is UpDownBase;
        }

        public void AddExcludedControl(Control tControl)
        {
            m_tlExcluded.Add(tControl);
        }

        public void AddExcludedControlWithSubcontrols(Control tControl)
        {
            m_tlExcludedWithSubcontrols.Add(tControl);
        }

        public void AddButtonPanel(Panel tPanel)
        {
            m_tlButtonPanels.Add(tPanel);
        }

        public void AssignColorsToForm(Form tForm)
        {
            tForm.BackColor = GetColor(ColorType.Form);
            tForm.ForeColor = GetColor(ColorType.ControlFont);
            AssignColorsToControls(tForm);
        }

        private void AssignColorsToControls(Control tParent)
        {
            foreach (Control tControl in tParent.Controls)
            {
                // Checked before the plain exclusion, so one continue skips the control together
                // with everything inside it.
                if (m_tlExcludedWithSubcontrols.Contains(tControl))
                    continue;
                // A plainly excluded control keeps its colours, but the next line still walks into
                // its children.
                if (!m_tlExcluded.Contains(tControl))
                    AssignColorsToControl(tControl);
                AssignColorsToControls(tControl);
            }
        }

        private void AssignColorsToControl(Control tControl)
        {
            // The branches overlap, so their order matters: a registered button panel is also a
            // Panel and must be caught before the generic panel branch.
            if (IsEdit(tControl))
            {
                tControl.BackColor = GetColor(ColorType.Edit);
                tControl.ForeColor = GetColor(ColorType.EditFont);
            }
            else if (tControl is Button)
            {
                tControl.BackColor = GetColor(ColorType.Button);
                tControl.ForeColor = GetColor(ColorType.ButtonFont);
            }
            else if (m_tlButtonPanels.Contains(tControl) || tControl is ToolStrip)
            {
                tControl.BackColor = GetColor(ColorType.Form);
                tControl.ForeColor = GetColor(ColorType.ControlFont);
            }
            else if (tControl is Panel || tControl is GroupBox || tControl is SplitContainer)
            {
                tControl.BackColor = GetColor(ColorType.Panel);
                tControl.ForeColor = GetColor(ColorType.ControlFont);
            }
            else
            {
                // Labels, check boxes and other remaining controls get only the text colour; their
                // back colour is not touched.
                tControl.ForeColor = GetColor(ColorType.ControlFont);
            }
        }

        // colours only; excluded controls and button panels belong to the form that added them
        public void CopyTo(ref ClassFormColors tDestination)
        {
            // Writes into the destination's existing arrays, which have the same length because
            // both were sized from FCOL_ENTRY.
            m_taColors.CopyTo(tDestination.m_taColors, 0);
            m_taDefaultColors.CopyTo(tDestination.m_taDefaultColors, 0);
        }

        public ClassFormColors CreateCopy()
        {
            // The new object's exclusion and button-panel lists stay empty, and CopyTo replaces
            // its system-colour start values.
            ClassFormColors tCopy = new ClassFormColors();
            CopyTo(ref tCopy);
            return tCopy;
        }

        public void SaveToClassInit(ref ClassInit tInit)
        {
            // ToArgb keeps the alpha channel, so the saved integer round-trips the whole colour. A
            // system colour is stored as its present ARGB value and comes back as a plain colour.
            for (int i = 0; i < FCOL_ENTRY.Length; i++)
                tInit.EntryAddInt(FCOL_ENTRY[i], m_taColors[i].ToArgb());
        }

        public void LoadFromClassInit(ClassInit tInit, ClassFormColors tDefault)
        {
            // A missing key falls back to tDefault's current colour at the same index; this
            // object's default array is not loaded.
            for (int i = 0; i < FCOL_ENTRY.Length; i++)
                m_taColors[i] = Color.FromArgb(tInit.EntryGetInt(FCOL_ENTRY[i], tDefault.m_taColors[i].ToArgb()));
        }
    }
}
