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
            this.efficiency_rls_and_groupbox = new System.Windows.Forms.GroupBox();
            this.fact_claus_efficiency = new System.Windows.Forms.CheckBox();
            this.efficiency_selektion_groupbox = new System.Windows.Forms.GroupBox();
            this.efficiency_optimierung_stark = new System.Windows.Forms.CheckBox();
            this.selektion_nach_term_tiefe = new System.Windows.Forms.CheckBox();
            this.selektion_nach_positiven_atome = new System.Windows.Forms.CheckBox();
            this.efficiency_klauseln_groupbox = new System.Windows.Forms.GroupBox();
            this.keine_traenen_menge_lemma = new System.Windows.Forms.CheckBox();
            this.efficiency_optimierung_schwach = new System.Windows.Forms.CheckBox();
            this.efficiency_schluss_groupbox = new System.Windows.Forms.GroupBox();
            this.klausel_menge_beschraenken = new System.Windows.Forms.CheckBox();
            this.efficiency_unterklausel = new System.Windows.Forms.CheckBox();
            this.max_heuristik_selektion = new System.Windows.Forms.CheckBox();
            this.min_heuristik_selektion = new System.Windows.Forms.CheckBox();
            this.efficiency_literal_spezifisch = new System.Windows.Forms.CheckBox();

            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();

            this.select_all = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.efficiency_rls_and_groupbox.SuspendLayout();
            this.efficiency_selektion_groupbox.SuspendLayout();
            this.efficiency_klauseln_groupbox.SuspendLayout();
            this.efficiency_schluss_groupbox.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.efficiency_rls_and_groupbox);
            this.groupBox1.Controls.Add(this.efficiency_selektion_groupbox);
            this.groupBox1.Controls.Add(this.efficiency_klauseln_groupbox);
            this.groupBox1.Controls.Add(this.efficiency_schluss_groupbox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = StringResources.DecodeString(-687931374);
            this.groupBox1.Size = new System.Drawing.Size(341, 361);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringResources.DecodeString(-687931388);
            //
            // efficiency_rls_and_groupbox
            //
            this.efficiency_rls_and_groupbox.Controls.Add(this.fact_claus_efficiency);
            this.efficiency_rls_and_groupbox.Location = new System.Drawing.Point(163, 193);
            this.efficiency_rls_and_groupbox.Name = StringResources.DecodeString(-687931334);
            this.efficiency_rls_and_groupbox.Size = new System.Drawing.Size(151, 154);
            this.efficiency_rls_and_groupbox.TabIndex = 15;
            this.efficiency_rls_and_groupbox.TabStop = false;
            this.efficiency_rls_and_groupbox.Text = StringResources.DecodeString(-687931310);
            //
            // fact_claus_efficiency
            //
            this.fact_claus_efficiency.AutoSize = true;
            this.fact_claus_efficiency.Location = new System.Drawing.Point(6, 33);
            this.fact_claus_efficiency.Name = StringResources.DecodeString(-687931321);
            this.fact_claus_efficiency.Size = new System.Drawing.Size(62, 17);
            this.fact_claus_efficiency.TabIndex = 10;
            this.fact_claus_efficiency.Text = StringResources.DecodeString(-687915947);
            this.fact_claus_efficiency.UseVisualStyleBackColor = true;
            //
            // efficiency_selektion_groupbox
            //
            this.efficiency_selektion_groupbox.Controls.Add(this.efficiency_optimierung_stark);
            this.efficiency_selektion_groupbox.Controls.Add(this.selektion_nach_term_tiefe);
            this.efficiency_selektion_groupbox.Controls.Add(this.selektion_nach_positiven_atome);
            this.efficiency_selektion_groupbox.Location = new System.Drawing.Point(163, 33);
            this.efficiency_selektion_groupbox.Name = StringResources.DecodeString(-687931272);
            this.efficiency_selektion_groupbox.Size = new System.Drawing.Size(151, 154);
            this.efficiency_selektion_groupbox.TabIndex = 14;
            this.efficiency_selektion_groupbox.TabStop = false;
            this.efficiency_selektion_groupbox.Text = StringResources.DecodeString(-687931245);
            //
            // efficiency_optimierung_stark
            //
            this.efficiency_optimierung_stark.AutoSize = true;
            this.efficiency_optimierung_stark.Location = new System.Drawing.Point(6, 33);
            this.efficiency_optimierung_stark.Name = StringResources.DecodeString(-687931257);
            this.efficiency_optimierung_stark.Size = new System.Drawing.Size(55, 17);
            this.efficiency_optimierung_stark.TabIndex = 7;
            this.efficiency_optimierung_stark.Text = StringResources.DecodeString(-687931207);
            this.efficiency_optimierung_stark.UseVisualStyleBackColor = true;
            //
            // selektion_nach_term_tiefe
            //
            this.selektion_nach_term_tiefe.AutoSize = true;
            this.selektion_nach_term_tiefe.Location = new System.Drawing.Point(6, 56);
            this.selektion_nach_term_tiefe.Name = StringResources.DecodeString(-687931228);
            this.selektion_nach_term_tiefe.Size = new System.Drawing.Size(102, 17);
            this.selektion_nach_term_tiefe.TabIndex = 8;
            this.selektion_nach_term_tiefe.Text = StringResources.DecodeString(-687931172);
            this.selektion_nach_term_tiefe.UseVisualStyleBackColor = true;
            //
            // selektion_nach_positiven_atome
            //
            this.selektion_nach_positiven_atome.AutoSize = true;
            this.selektion_nach_positiven_atome.Location = new System.Drawing.Point(6, 79);
            this.selektion_nach_positiven_atome.Name = StringResources.DecodeString(-687931147);
            this.selektion_nach_positiven_atome.Size = new System.Drawing.Size(116, 17);
            this.selektion_nach_positiven_atome.TabIndex = 9;
            this.selektion_nach_positiven_atome.Text = StringResources.DecodeString(-687931153);
            this.selektion_nach_positiven_atome.UseVisualStyleBackColor = true;
            //
            // efficiency_klauseln_groupbox
            //
            this.efficiency_klauseln_groupbox.Controls.Add(this.keine_traenen_menge_lemma);
            this.efficiency_klauseln_groupbox.Controls.Add(this.efficiency_optimierung_schwach);
            this.efficiency_klauseln_groupbox.Location = new System.Drawing.Point(6, 193);
            this.efficiency_klauseln_groupbox.Name = StringResources.DecodeString(-687931130);
            this.efficiency_klauseln_groupbox.Size = new System.Drawing.Size(151, 154);
            this.efficiency_klauseln_groupbox.TabIndex = 13;
            this.efficiency_klauseln_groupbox.TabStop = false;
            this.efficiency_klauseln_groupbox.Text = StringResources.DecodeString(-687931080);
            //
            // keine_traenen_menge_lemma
            //
            this.keine_traenen_menge_lemma.AutoSize = true;
            this.keine_traenen_menge_lemma.Location = new System.Drawing.Point(6, 33);
            this.keine_traenen_menge_lemma.Name = StringResources.DecodeString(-687931097);
            this.keine_traenen_menge_lemma.Size = new System.Drawing.Size(84, 17);
            this.keine_traenen_menge_lemma.TabIndex = 5;
            this.keine_traenen_menge_lemma.Text = StringResources.DecodeString(-687931044);
            this.keine_traenen_menge_lemma.UseVisualStyleBackColor = true;
            //
            // efficiency_optimierung_schwach
            //
            this.efficiency_optimierung_schwach.AutoSize = true;
            this.efficiency_optimierung_schwach.Location = new System.Drawing.Point(6, 56);
            this.efficiency_optimierung_schwach.Name = StringResources.DecodeString(-687931023);
            this.efficiency_optimierung_schwach.Size = new System.Drawing.Size(117, 17);
            this.efficiency_optimierung_schwach.TabIndex = 6;
            this.efficiency_optimierung_schwach.Text = StringResources.DecodeString(-687931034);
            this.efficiency_optimierung_schwach.UseVisualStyleBackColor = true;
            //
            // efficiency_schluss_groupbox
            //
            this.efficiency_schluss_groupbox.Controls.Add(this.klausel_menge_beschraenken);
            this.efficiency_schluss_groupbox.Controls.Add(this.efficiency_unterklausel);
            this.efficiency_schluss_groupbox.Controls.Add(this.max_heuristik_selektion);
            this.efficiency_schluss_groupbox.Controls.Add(this.min_heuristik_selektion);
            this.efficiency_schluss_groupbox.Controls.Add(this.efficiency_literal_spezifisch);
            this.efficiency_schluss_groupbox.Location = new System.Drawing.Point(6, 33);
            this.efficiency_schluss_groupbox.Name = StringResources.DecodeString(-687930978);
            this.efficiency_schluss_groupbox.Size = new System.Drawing.Size(151, 154);
            this.efficiency_schluss_groupbox.TabIndex = 12;
            this.efficiency_schluss_groupbox.TabStop = false;
            this.efficiency_schluss_groupbox.Text = StringResources.DecodeString(-687930954);
            //
            // klausel_menge_beschraenken
            //
            this.klausel_menge_beschraenken.AutoSize = true;
            this.klausel_menge_beschraenken.Location = new System.Drawing.Point(6, 33);
            this.klausel_menge_beschraenken.Name = StringResources.DecodeString(-687930965);
            this.klausel_menge_beschraenken.Size = new System.Drawing.Size(101, 17);
            this.klausel_menge_beschraenken.TabIndex = 0;
            this.klausel_menge_beschraenken.Text = StringResources.DecodeString(-687930915);
            this.klausel_menge_beschraenken.UseVisualStyleBackColor = true;
            //
            // efficiency_unterklausel
            //
            this.efficiency_unterklausel.AutoSize = true;
            this.efficiency_unterklausel.Location = new System.Drawing.Point(6, 56);
            this.efficiency_unterklausel.Name = StringResources.DecodeString(-687930896);
            this.efficiency_unterklausel.Size = new System.Drawing.Size(107, 17);
            this.efficiency_unterklausel.TabIndex = 1;
            this.efficiency_unterklausel.Text = StringResources.DecodeString(-687930910);
            this.efficiency_unterklausel.UseVisualStyleBackColor = true;
            //
            // max_heuristik_selektion
            //
            this.max_heuristik_selektion.AutoSize = true;
            this.max_heuristik_selektion.Location = new System.Drawing.Point(6, 79);
            this.max_heuristik_selektion.Name = StringResources.DecodeString(-687930855);
            this.max_heuristik_selektion.Size = new System.Drawing.Size(104, 17);
            this.max_heuristik_selektion.TabIndex = 2;
            this.max_heuristik_selektion.Text = StringResources.DecodeString(-687930866);
            this.max_heuristik_selektion.UseVisualStyleBackColor = true;
            //
            // min_heuristik_selektion
            //
            this.min_heuristik_selektion.AutoSize = true;
            this.min_heuristik_selektion.Location = new System.Drawing.Point(6, 102);
            this.min_heuristik_selektion.Name = StringResources.DecodeString(-687930843);
            this.min_heuristik_selektion.Size = new System.Drawing.Size(110, 17);
            this.min_heuristik_selektion.TabIndex = 3;
            this.min_heuristik_selektion.Text = StringResources.DecodeString(-687930790);
            this.min_heuristik_selektion.UseVisualStyleBackColor = true;
            //
            // efficiency_literal_spezifisch
            //
            this.efficiency_literal_spezifisch.AutoSize = true;
            this.efficiency_literal_spezifisch.Location = new System.Drawing.Point(6, 125);
            this.efficiency_literal_spezifisch.Name = StringResources.DecodeString(-687930767);
            this.efficiency_literal_spezifisch.Size = new System.Drawing.Size(54, 17);
            this.efficiency_literal_spezifisch.TabIndex = 4;
            this.efficiency_literal_spezifisch.Text = StringResources.DecodeString(-687916005);
            this.efficiency_literal_spezifisch.UseVisualStyleBackColor = true;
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
            this.efficiency_rls_and_groupbox.ResumeLayout(false);
            this.efficiency_rls_and_groupbox.PerformLayout();
            this.efficiency_selektion_groupbox.ResumeLayout(false);
            this.efficiency_selektion_groupbox.PerformLayout();
            this.efficiency_klauseln_groupbox.ResumeLayout(false);
            this.efficiency_klauseln_groupbox.PerformLayout();
            this.efficiency_schluss_groupbox.ResumeLayout(false);
            this.efficiency_schluss_groupbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button ok_button;
    private System.Windows.Forms.Button cancel_button;
    private System.Windows.Forms.CheckBox klausel_menge_beschraenken;
    private System.Windows.Forms.CheckBox fact_claus_efficiency;
    private System.Windows.Forms.CheckBox selektion_nach_positiven_atome;
    private System.Windows.Forms.CheckBox selektion_nach_term_tiefe;
    private System.Windows.Forms.CheckBox efficiency_optimierung_stark;
    private System.Windows.Forms.CheckBox efficiency_optimierung_schwach;
    private System.Windows.Forms.CheckBox keine_traenen_menge_lemma;
    private System.Windows.Forms.CheckBox efficiency_literal_spezifisch;
    private System.Windows.Forms.CheckBox min_heuristik_selektion;
    private System.Windows.Forms.CheckBox max_heuristik_selektion;
    private System.Windows.Forms.CheckBox efficiency_unterklausel;
    private System.Windows.Forms.GroupBox efficiency_klauseln_groupbox;
    private System.Windows.Forms.GroupBox efficiency_schluss_groupbox;
    private System.Windows.Forms.GroupBox efficiency_selektion_groupbox;
    private System.Windows.Forms.GroupBox efficiency_rls_and_groupbox;
    private System.Windows.Forms.CheckBox select_all;
}
