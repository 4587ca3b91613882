sealed partial class OptionsForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.keys_groupbox = new System.Windows.Forms.GroupBox();
            this.primary_keys = new System.Windows.Forms.CheckBox();
            this.integrity_groupbox = new System.Windows.Forms.GroupBox();
            this.disabled_records = new System.Windows.Forms.CheckBox();
            this.table_dependencies = new System.Windows.Forms.CheckBox();
            this.foreign_keys = new System.Windows.Forms.CheckBox();
            this.values_groupbox = new System.Windows.Forms.GroupBox();
            this.default_values = new System.Windows.Forms.CheckBox();
            this.null_fields = new System.Windows.Forms.CheckBox();
            this.structure_groupbox = new System.Windows.Forms.GroupBox();
            this.field_length = new System.Windows.Forms.CheckBox();
            this.new_tables = new System.Windows.Forms.CheckBox();
            this.unique_constraints = new System.Windows.Forms.CheckBox();
            this.indexes = new System.Windows.Forms.CheckBox();
            this.fields = new System.Windows.Forms.CheckBox();

            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();

            this.select_all = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.keys_groupbox.SuspendLayout();
            this.integrity_groupbox.SuspendLayout();
            this.values_groupbox.SuspendLayout();
            this.structure_groupbox.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.keys_groupbox);
            this.groupBox1.Controls.Add(this.integrity_groupbox);
            this.groupBox1.Controls.Add(this.values_groupbox);
            this.groupBox1.Controls.Add(this.structure_groupbox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = StringResources.DecodeString(-687931374);
            this.groupBox1.Size = new System.Drawing.Size(341, 361);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringResources.DecodeString(-687931388);
            //
            // keys_groupbox
            //
            this.keys_groupbox.Controls.Add(this.primary_keys);
            this.keys_groupbox.Location = new System.Drawing.Point(163, 193);
            this.keys_groupbox.Name = StringResources.DecodeString(-687931334);
            this.keys_groupbox.Size = new System.Drawing.Size(151, 154);
            this.keys_groupbox.TabIndex = 15;
            this.keys_groupbox.TabStop = false;
            this.keys_groupbox.Text = StringResources.DecodeString(-687931310);
            //
            // primary_keys
            //
            this.primary_keys.AutoSize = true;
            this.primary_keys.Location = new System.Drawing.Point(6, 33);
            this.primary_keys.Name = StringResources.DecodeString(-687931321);
            this.primary_keys.Size = new System.Drawing.Size(62, 17);
            this.primary_keys.TabIndex = 10;
            this.primary_keys.Text = StringResources.DecodeString(-687915947);
            this.primary_keys.UseVisualStyleBackColor = true;
            //
            // integrity_groupbox
            //
            this.integrity_groupbox.Controls.Add(this.disabled_records);
            this.integrity_groupbox.Controls.Add(this.table_dependencies);
            this.integrity_groupbox.Controls.Add(this.foreign_keys);
            this.integrity_groupbox.Location = new System.Drawing.Point(163, 33);
            this.integrity_groupbox.Name = StringResources.DecodeString(-687931272);
            this.integrity_groupbox.Size = new System.Drawing.Size(151, 154);
            this.integrity_groupbox.TabIndex = 14;
            this.integrity_groupbox.TabStop = false;
            this.integrity_groupbox.Text = StringResources.DecodeString(-687931245);
            //
            // disabled_records
            //
            this.disabled_records.AutoSize = true;
            this.disabled_records.Location = new System.Drawing.Point(6, 33);
            this.disabled_records.Name = StringResources.DecodeString(-687931257);
            this.disabled_records.Size = new System.Drawing.Size(55, 17);
            this.disabled_records.TabIndex = 7;
            this.disabled_records.Text = StringResources.DecodeString(-687931207);
            this.disabled_records.UseVisualStyleBackColor = true;
            //
            // table_dependencies
            //
            this.table_dependencies.AutoSize = true;
            this.table_dependencies.Location = new System.Drawing.Point(6, 56);
            this.table_dependencies.Name = StringResources.DecodeString(-687931228);
            this.table_dependencies.Size = new System.Drawing.Size(102, 17);
            this.table_dependencies.TabIndex = 8;
            this.table_dependencies.Text = StringResources.DecodeString(-687931172);
            this.table_dependencies.UseVisualStyleBackColor = true;
            //
            // foreign_keys
            //
            this.foreign_keys.AutoSize = true;
            this.foreign_keys.Location = new System.Drawing.Point(6, 79);
            this.foreign_keys.Name = StringResources.DecodeString(-687931147);
            this.foreign_keys.Size = new System.Drawing.Size(116, 17);
            this.foreign_keys.TabIndex = 9;
            this.foreign_keys.Text = StringResources.DecodeString(-687931153);
            this.foreign_keys.UseVisualStyleBackColor = true;
            //
            // values_groupbox
            //
            this.values_groupbox.Controls.Add(this.default_values);
            this.values_groupbox.Controls.Add(this.null_fields);
            this.values_groupbox.Location = new System.Drawing.Point(6, 193);
            this.values_groupbox.Name = StringResources.DecodeString(-687931130);
            this.values_groupbox.Size = new System.Drawing.Size(151, 154);
            this.values_groupbox.TabIndex = 13;
            this.values_groupbox.TabStop = false;
            this.values_groupbox.Text = StringResources.DecodeString(-687931080);
            //
            // default_values
            //
            this.default_values.AutoSize = true;
            this.default_values.Location = new System.Drawing.Point(6, 33);
            this.default_values.Name = StringResources.DecodeString(-687931097);
            this.default_values.Size = new System.Drawing.Size(84, 17);
            this.default_values.TabIndex = 5;
            this.default_values.Text = StringResources.DecodeString(-687931044);
            this.default_values.UseVisualStyleBackColor = true;
            //
            // null_fields
            //
            this.null_fields.AutoSize = true;
            this.null_fields.Location = new System.Drawing.Point(6, 56);
            this.null_fields.Name = StringResources.DecodeString(-687931023);
            this.null_fields.Size = new System.Drawing.Size(117, 17);
            this.null_fields.TabIndex = 6;
            this.null_fields.Text = StringResources.DecodeString(-687931034);
            this.null_fields.UseVisualStyleBackColor = true;
            //
            // structure_groupbox
            //
            this.structure_groupbox.Controls.Add(this.field_length);
            this.structure_groupbox.Controls.Add(this.new_tables);
            this.structure_groupbox.Controls.Add(this.unique_constraints);
            this.structure_groupbox.Controls.Add(this.indexes);
            this.structure_groupbox.Controls.Add(this.fields);
            this.structure_groupbox.Location = new System.Drawing.Point(6, 33);
            this.structure_groupbox.Name = StringResources.DecodeString(-687930978);
            this.structure_groupbox.Size = new System.Drawing.Size(151, 154);
            this.structure_groupbox.TabIndex = 12;
            this.structure_groupbox.TabStop = false;
            this.structure_groupbox.Text = StringResources.DecodeString(-687930954);
            //
            // field_length
            //
            this.field_length.AutoSize = true;
            this.field_length.Location = new System.Drawing.Point(6, 33);
            this.field_length.Name = StringResources.DecodeString(-687930965);
            this.field_length.Size = new System.Drawing.Size(101, 17);
            this.field_length.TabIndex = 0;
            this.field_length.Text = StringResources.DecodeString(-687930915);
            this.field_length.UseVisualStyleBackColor = true;
            //
            // new_tables
            //
            this.new_tables.AutoSize = true;
            this.new_tables.Location = new System.Drawing.Point(6, 56);
            this.new_tables.Name = StringResources.DecodeString(-687930896);
            this.new_tables.Size = new System.Drawing.Size(107, 17);
            this.new_tables.TabIndex = 1;
            this.new_tables.Text = StringResources.DecodeString(-687930910);
            this.new_tables.UseVisualStyleBackColor = true;
            //
            // unique_constraints
            //
            this.unique_constraints.AutoSize = true;
            this.unique_constraints.Location = new System.Drawing.Point(6, 79);
            this.unique_constraints.Name = StringResources.DecodeString(-687930855);
            this.unique_constraints.Size = new System.Drawing.Size(104, 17);
            this.unique_constraints.TabIndex = 2;
            this.unique_constraints.Text = StringResources.DecodeString(-687930866);
            this.unique_constraints.UseVisualStyleBackColor = true;
            //
            // indexes
            //
            this.indexes.AutoSize = true;
            this.indexes.Location = new System.Drawing.Point(6, 102);
            this.indexes.Name = StringResources.DecodeString(-687930843);
            this.indexes.Size = new System.Drawing.Size(110, 17);
            this.indexes.TabIndex = 3;
            this.indexes.Text = StringResources.DecodeString(-687930790);
            this.indexes.UseVisualStyleBackColor = true;
            //
            // fields
            //
            this.fields.AutoSize = true;
            this.fields.Location = new System.Drawing.Point(6, 125);
            this.fields.Name = StringResources.DecodeString(-687930767);
            this.fields.Size = new System.Drawing.Size(54, 17);
            this.fields.TabIndex = 4;
            this.fields.Text = StringResources.DecodeString(-687916005);
            this.fields.UseVisualStyleBackColor = true;
            //
            // ok_button
            //
            this.ok_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok_button.BackColor = System.Drawing.Color.White;
            this.ok_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ok_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ok_button.Location = new System.Drawing.Point(197, 379);
            this.ok_button.Name = StringResources.DecodeString(-687928280);
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 1;
            this.ok_button.Text = StringResources.DecodeString(-687928229);
            this.ok_button.UseVisualStyleBackColor = false;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            //
            // cancel_button
            //
            this.cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel_button.BackColor = System.Drawing.Color.White;
            this.cancel_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancel_button.Location = new System.Drawing.Point(278, 379);
            this.cancel_button.Name = StringResources.DecodeString(-687929172);
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 2;
            this.cancel_button.Text = StringResources.DecodeString(-687929122);
            this.cancel_button.UseVisualStyleBackColor = false;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            //
            // select_all
            //
            this.select_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.select_all.AutoSize = true;
            this.select_all.Location = new System.Drawing.Point(24, 383);
            this.select_all.Name = StringResources.DecodeString(-687930784);
            this.select_all.Size = new System.Drawing.Size(111, 17);
            this.select_all.TabIndex = 3;
            this.select_all.Text = StringResources.DecodeString(-687930727);
            this.select_all.UseVisualStyleBackColor = true;
            //
            // OptionsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 414);
            this.Controls.Add(this.select_all);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.groupBox1);
            this.Name = StringResources.DecodeString(-687930703);
            this.Text = StringResources.DecodeString(-687930712);
            this.groupBox1.ResumeLayout(false);
            this.keys_groupbox.ResumeLayout(false);
            this.keys_groupbox.PerformLayout();
            this.integrity_groupbox.ResumeLayout(false);
            this.integrity_groupbox.PerformLayout();
            this.values_groupbox.ResumeLayout(false);
            this.values_groupbox.PerformLayout();
            this.structure_groupbox.ResumeLayout(false);
            this.structure_groupbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button ok_button;
    private System.Windows.Forms.Button cancel_button;
    private System.Windows.Forms.CheckBox field_length;
    private System.Windows.Forms.CheckBox primary_keys;
    private System.Windows.Forms.CheckBox foreign_keys;
    private System.Windows.Forms.CheckBox table_dependencies;
    private System.Windows.Forms.CheckBox disabled_records;
    private System.Windows.Forms.CheckBox null_fields;
    private System.Windows.Forms.CheckBox default_values;
    private System.Windows.Forms.CheckBox fields;
    private System.Windows.Forms.CheckBox indexes;
    private System.Windows.Forms.CheckBox unique_constraints;
    private System.Windows.Forms.CheckBox new_tables;
    private System.Windows.Forms.GroupBox values_groupbox;
    private System.Windows.Forms.GroupBox structure_groupbox;
    private System.Windows.Forms.GroupBox integrity_groupbox;
    private System.Windows.Forms.GroupBox keys_groupbox;
    private System.Windows.Forms.CheckBox select_all;
}
