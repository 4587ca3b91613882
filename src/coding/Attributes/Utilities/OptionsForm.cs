using System;
using System.Windows.Forms;

public sealed partial class OptionsForm : Form
{
    public bool LeftUpperSecondEnabled;
    public bool LeftUpperFifthEnabled;
    public bool LeftUpperFirstEnabled;
    public bool LeftLowerSecondEnabled;
    public bool LeftLowerFirstEnabled;
    public bool RightLowerEnabled;
    public bool LeftUpperThirdEnabled;
    public bool LeftUpperFourthEnabled;
    public bool RightUpperFirstEnabled;
    public bool RightUpperSecondEnabled;
    public bool RightUpperThirdEnabled;

    /// <summary>
    /// Initializes a new instance of the OptionsForm class.
    /// </summary>
    public OptionsForm()
    {
        //
        // The InitializeComponent() call is required for Windows Forms designer support.
        //
        InitializeComponent();
        select_all.CheckedChanged += new System.EventHandler(check_all);
    }

    private void check_all(object sender, EventArgs e)
    {
        foreach (Control c in groupBox1.Controls)
        {
            if (c.GetType() == typeof(GroupBox))
            {
                foreach (Control ci in c.Controls)
                {
                    if (ci.GetType() == typeof(CheckBox))
                    {
                        CheckBox cb = (CheckBox)ci;
                        cb.Checked = select_all.Checked;
                    }
                }
            }
        }
    }

    void ok_button_Click(object sender, EventArgs e)
    {
        LeftUpperSecondEnabled = efficiency_unterklausel.Checked;
        LeftUpperFifthEnabled = efficiency_literal_spezifisch.Checked;
        LeftUpperFirstEnabled = klausel_menge_beschraenken.Checked;
        LeftLowerSecondEnabled = efficiency_optimierung_schwach.Checked;
        LeftLowerFirstEnabled = keine_traenen_menge_lemma.Checked;
        RightLowerEnabled = fact_claus_efficiency.Checked;
        LeftUpperThirdEnabled = max_heuristik_selektion.Checked;
        LeftUpperFourthEnabled = min_heuristik_selektion.Checked;
        RightUpperFirstEnabled = efficiency_optimierung_stark.Checked;
        RightUpperSecondEnabled = selektion_nach_term_tiefe.Checked;
        RightUpperThirdEnabled = selektion_nach_positiven_atome.Checked;

        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    void cancel_button_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
}
