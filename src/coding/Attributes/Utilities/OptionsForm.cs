/*
 * Shows eleven option check boxes in four group boxes inside groupBox1, plus a select_all box that
 * sets them all at once. OK copies each box's state into the matching public bool field, sets
 * DialogResult to OK and closes. Cancel closes with Cancel and leaves the fields as they were.
 */
using System;
using System.Windows.Forms;

public sealed partial class OptionsForm : Form
{
    /// <summary>
    /// These fields stay false until OK is clicked, whatever boxes are ticked before then.
    /// </summary>
    public bool NewTablesEnabled;
    public bool FieldsEnabled;
    public bool FieldLengthEnabled;
    public bool NullFieldsEnabled;
    public bool DefaultValuesEnabled;
    public bool PrimaryKeysEnabled;
    public bool UniqueConstraintsEnabled;
    public bool IndexesEnabled;
    public bool DisabledRecordsEnabled;
    public bool TableDependenciesEnabled;
    public bool ForeignKeysEnabled;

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
            // Only direct GroupBox children of groupBox1 are searched, one level deep. select_all
            // lies outside groupBox1, so this loop never resets it.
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
        NewTablesEnabled = new_tables.Checked;
        FieldsEnabled = fields.Checked;
        FieldLengthEnabled = field_length.Checked;
        NullFieldsEnabled = null_fields.Checked;
        DefaultValuesEnabled = default_values.Checked;
        PrimaryKeysEnabled = primary_keys.Checked;
        UniqueConstraintsEnabled = unique_constraints.Checked;
        IndexesEnabled = indexes.Checked;
        DisabledRecordsEnabled = disabled_records.Checked;
        TableDependenciesEnabled = table_dependencies.Checked;
        ForeignKeysEnabled = foreign_keys.Checked;

        // Setting DialogResult before Close makes ShowDialog return OK.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    void cancel_button_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
}
