namespace DSBuffTool
{
    partial class DSBuff
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelParcelFile = new System.Windows.Forms.Label();
            this.textBoxParcelFile = new System.Windows.Forms.TextBox();
            this.labelIntersectionFile = new System.Windows.Forms.Label();
            this.textBoxIntersectionFile = new System.Windows.Forms.TextBox();
            this.labelTransitStopsFile = new System.Windows.Forms.Label();
            this.textBoxTransitStopsFile = new System.Windows.Forms.TextBox();
            this.labelOpenSpacesFile = new System.Windows.Forms.Label();
            this.textBoxOpenSpacesFile = new System.Windows.Forms.TextBox();
            this.labelCircuityFile = new System.Windows.Forms.Label();
            this.textBoxCircuityFile = new System.Windows.Forms.TextBox();
            this.labelNodeFile = new System.Windows.Forms.Label();
            this.textBoxNodeFile = new System.Windows.Forms.TextBox();
            this.labelNodeDistanceFile = new System.Windows.Forms.Label();
            this.textBoxNodeDistanceFile = new System.Windows.Forms.TextBox();
            this.labelParcelNodeFile = new System.Windows.Forms.Label();
            this.textBoxParcelNodeFile = new System.Windows.Forms.TextBox();
            this.labelOpenSpacesNodeFile = new System.Windows.Forms.Label();
            this.textBoxOpenSpacesNodeFile = new System.Windows.Forms.TextBox();
            this.labelBufferedParcelFile = new System.Windows.Forms.Label();
            this.textBoxBufferedParcelFile = new System.Windows.Forms.TextBox();
            this.labelSaveXMLFile = new System.Windows.Forms.Label();
            this.textBoxSaveXMLFile = new System.Windows.Forms.TextBox();
            this.labelDistCalcType = new System.Windows.Forms.Label();
            this.comboBoxDistCalcType = new System.Windows.Forms.ComboBox();
            this.labelNodeDistanceType = new System.Windows.Forms.Label();
            this.comboBoxNodeDistanceType = new System.Windows.Forms.ComboBox();
            this.labelBuffType = new System.Windows.Forms.Label();
            this.comboBoxBuffType = new System.Windows.Forms.ComboBox();
            this.labelBuffer1 = new System.Windows.Forms.Label();
            this.labelBuffer2 = new System.Windows.Forms.Label();
            this.labelBuffDist = new System.Windows.Forms.Label();
            this.textBoxBuffDist1 = new System.Windows.Forms.TextBox();
            this.textBoxBuffDist2 = new System.Windows.Forms.TextBox();
            this.labelBuffDecaySlope = new System.Windows.Forms.Label();
            this.textBoxBuffDecaySlope1 = new System.Windows.Forms.TextBox();
            this.textBoxBuffDecaySlope2 = new System.Windows.Forms.TextBox();
            this.labelBuffExpParam = new System.Windows.Forms.Label();
            this.textBoxBuffExpParam1 = new System.Windows.Forms.TextBox();
            this.textBoxBuffExpParam2 = new System.Windows.Forms.TextBox();
            this.labelBuffOffset = new System.Windows.Forms.Label();
            this.textBoxBuffOffset1 = new System.Windows.Forms.TextBox();
            this.textBoxBuffOffset2 = new System.Windows.Forms.TextBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelParcelFile
            // 
            this.labelParcelFile.AutoSize = true;
            this.labelParcelFile.Location = new System.Drawing.Point(12, 15);
            this.labelParcelFile.Name = "labelParcelFile";
            this.labelParcelFile.Text = "Parcel file";
            // 
            // textBoxParcelFile
            // 
            this.textBoxParcelFile.Location = new System.Drawing.Point(200, 12);
            this.textBoxParcelFile.Name = "textBoxParcelFile";
            this.textBoxParcelFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelIntersectionFile
            // 
            this.labelIntersectionFile.AutoSize = true;
            this.labelIntersectionFile.Location = new System.Drawing.Point(12, 42);
            this.labelIntersectionFile.Name = "labelIntersectionFile";
            this.labelIntersectionFile.Text = "Intersection file";
            // 
            // textBoxIntersectionFile
            // 
            this.textBoxIntersectionFile.Location = new System.Drawing.Point(200, 39);
            this.textBoxIntersectionFile.Name = "textBoxIntersectionFile";
            this.textBoxIntersectionFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelTransitStopsFile
            // 
            this.labelTransitStopsFile.AutoSize = true;
            this.labelTransitStopsFile.Location = new System.Drawing.Point(12, 69);
            this.labelTransitStopsFile.Name = "labelTransitStopsFile";
            this.labelTransitStopsFile.Text = "Transit stops file";
            // 
            // textBoxTransitStopsFile
            // 
            this.textBoxTransitStopsFile.Location = new System.Drawing.Point(200, 66);
            this.textBoxTransitStopsFile.Name = "textBoxTransitStopsFile";
            this.textBoxTransitStopsFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelOpenSpacesFile
            // 
            this.labelOpenSpacesFile.AutoSize = true;
            this.labelOpenSpacesFile.Location = new System.Drawing.Point(12, 96);
            this.labelOpenSpacesFile.Name = "labelOpenSpacesFile";
            this.labelOpenSpacesFile.Text = "Open spaces file";
            // 
            // textBoxOpenSpacesFile
            // 
            this.textBoxOpenSpacesFile.Location = new System.Drawing.Point(200, 93);
            this.textBoxOpenSpacesFile.Name = "textBoxOpenSpacesFile";
            this.textBoxOpenSpacesFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelCircuityFile
            // 
            this.labelCircuityFile.AutoSize = true;
            this.labelCircuityFile.Location = new System.Drawing.Point(12, 123);
            this.labelCircuityFile.Name = "labelCircuityFile";
            this.labelCircuityFile.Text = "Circuity file";
            // 
            // textBoxCircuityFile
            // 
            this.textBoxCircuityFile.Location = new System.Drawing.Point(200, 120);
            this.textBoxCircuityFile.Name = "textBoxCircuityFile";
            this.textBoxCircuityFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelNodeFile
            // 
            this.labelNodeFile.AutoSize = true;
            this.labelNodeFile.Location = new System.Drawing.Point(12, 150);
            this.labelNodeFile.Name = "labelNodeFile";
            this.labelNodeFile.Text = "Node file";
            // 
            // textBoxNodeFile
            // 
            this.textBoxNodeFile.Location = new System.Drawing.Point(200, 147);
            this.textBoxNodeFile.Name = "textBoxNodeFile";
            this.textBoxNodeFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelNodeDistanceFile
            // 
            this.labelNodeDistanceFile.AutoSize = true;
            this.labelNodeDistanceFile.Location = new System.Drawing.Point(12, 177);
            this.labelNodeDistanceFile.Name = "labelNodeDistanceFile";
            this.labelNodeDistanceFile.Text = "Node distance file";
            // 
            // textBoxNodeDistanceFile
            // 
            this.textBoxNodeDistanceFile.Location = new System.Drawing.Point(200, 174);
            this.textBoxNodeDistanceFile.Name = "textBoxNodeDistanceFile";
            this.textBoxNodeDistanceFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelParcelNodeFile
            // 
            this.labelParcelNodeFile.AutoSize = true;
            this.labelParcelNodeFile.Location = new System.Drawing.Point(12, 204);
            this.labelParcelNodeFile.Name = "labelParcelNodeFile";
            this.labelParcelNodeFile.Text = "Parcel-node file";
            // 
            // textBoxParcelNodeFile
            // 
            this.textBoxParcelNodeFile.Location = new System.Drawing.Point(200, 201);
            this.textBoxParcelNodeFile.Name = "textBoxParcelNodeFile";
            this.textBoxParcelNodeFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelOpenSpacesNodeFile
            // 
            this.labelOpenSpacesNodeFile.AutoSize = true;
            this.labelOpenSpacesNodeFile.Location = new System.Drawing.Point(12, 231);
            this.labelOpenSpacesNodeFile.Name = "labelOpenSpacesNodeFile";
            this.labelOpenSpacesNodeFile.Text = "Open spaces-node file";
            // 
            // textBoxOpenSpacesNodeFile
            // 
            this.textBoxOpenSpacesNodeFile.Location = new System.Drawing.Point(200, 228);
            this.textBoxOpenSpacesNodeFile.Name = "textBoxOpenSpacesNodeFile";
            this.textBoxOpenSpacesNodeFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelBufferedParcelFile
            // 
            this.labelBufferedParcelFile.AutoSize = true;
            this.labelBufferedParcelFile.Location = new System.Drawing.Point(12, 258);
            this.labelBufferedParcelFile.Name = "labelBufferedParcelFile";
            this.labelBufferedParcelFile.Text = "Buffered parcel file (output)";
            // 
            // textBoxBufferedParcelFile
            // 
            this.textBoxBufferedParcelFile.Location = new System.Drawing.Point(200, 255);
            this.textBoxBufferedParcelFile.Name = "textBoxBufferedParcelFile";
            this.textBoxBufferedParcelFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelSaveXMLFile
            // 
            this.labelSaveXMLFile.AutoSize = true;
            this.labelSaveXMLFile.Location = new System.Drawing.Point(12, 285);
            this.labelSaveXMLFile.Name = "labelSaveXMLFile";
            this.labelSaveXMLFile.Text = "Settings file";
            // 
            // textBoxSaveXMLFile
            // 
            this.textBoxSaveXMLFile.Location = new System.Drawing.Point(200, 282);
            this.textBoxSaveXMLFile.Name = "textBoxSaveXMLFile";
            this.textBoxSaveXMLFile.Size = new System.Drawing.Size(400, 20);
            // 
            // labelDistCalcType
            // 
            this.labelDistCalcType.AutoSize = true;
            this.labelDistCalcType.Location = new System.Drawing.Point(12, 312);
            this.labelDistCalcType.Name = "labelDistCalcType";
            this.labelDistCalcType.Text = "Distance calculation type";
            // 
            // comboBoxDistCalcType
            // 
            this.comboBoxDistCalcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDistCalcType.Items.AddRange(new object[] {
            "Euclidean",
            "Circuity",
            "Node-to-Node"});
            this.comboBoxDistCalcType.Location = new System.Drawing.Point(200, 309);
            this.comboBoxDistCalcType.Name = "comboBoxDistCalcType";
            this.comboBoxDistCalcType.Size = new System.Drawing.Size(180, 21);
            // 
            // labelNodeDistanceType
            // 
            this.labelNodeDistanceType.AutoSize = true;
            this.labelNodeDistanceType.Location = new System.Drawing.Point(12, 339);
            this.labelNodeDistanceType.Name = "labelNodeDistanceType";
            this.labelNodeDistanceType.Text = "Node distance type";
            // 
            // comboBoxNodeDistanceType
            // 
            this.comboBoxNodeDistanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNodeDistanceType.Items.AddRange(new object[] {
            "Text",
            "Binary"});
            this.comboBoxNodeDistanceType.Location = new System.Drawing.Point(200, 336);
            this.comboBoxNodeDistanceType.Name = "comboBoxNodeDistanceType";
            this.comboBoxNodeDistanceType.Size = new System.Drawing.Size(180, 21);
            // 
            // labelBuffType
            // 
            this.labelBuffType.AutoSize = true;
            this.labelBuffType.Location = new System.Drawing.Point(12, 366);
            this.labelBuffType.Name = "labelBuffType";
            this.labelBuffType.Text = "Buffer type";
            // 
            // comboBoxBuffType
            // 
            this.comboBoxBuffType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBuffType.Items.AddRange(new object[] {
            "Logistic decay",
            "Exponential decay"});
            this.comboBoxBuffType.Location = new System.Drawing.Point(200, 363);
            this.comboBoxBuffType.Name = "comboBoxBuffType";
            this.comboBoxBuffType.Size = new System.Drawing.Size(180, 21);
            // 
            // labelBuffer1
            // 
            this.labelBuffer1.AutoSize = true;
            this.labelBuffer1.Location = new System.Drawing.Point(200, 393);
            this.labelBuffer1.Name = "labelBuffer1";
            this.labelBuffer1.Text = "Buffer 1";
            // 
            // labelBuffer2
            // 
            this.labelBuffer2.AutoSize = true;
            this.labelBuffer2.Location = new System.Drawing.Point(310, 393);
            this.labelBuffer2.Name = "labelBuffer2";
            this.labelBuffer2.Text = "Buffer 2";
            // 
            // labelBuffDist
            // 
            this.labelBuffDist.AutoSize = true;
            this.labelBuffDist.Location = new System.Drawing.Point(12, 420);
            this.labelBuffDist.Name = "labelBuffDist";
            this.labelBuffDist.Text = "Distance (ft)";
            // 
            // textBoxBuffDist1
            // 
            this.textBoxBuffDist1.Location = new System.Drawing.Point(200, 417);
            this.textBoxBuffDist1.Name = "textBoxBuffDist1";
            this.textBoxBuffDist1.Size = new System.Drawing.Size(100, 20);
            // 
            // textBoxBuffDist2
            // 
            this.textBoxBuffDist2.Location = new System.Drawing.Point(310, 417);
            this.textBoxBuffDist2.Name = "textBoxBuffDist2";
            this.textBoxBuffDist2.Size = new System.Drawing.Size(100, 20);
            // 
            // labelBuffDecaySlope
            // 
            this.labelBuffDecaySlope.AutoSize = true;
            this.labelBuffDecaySlope.Location = new System.Drawing.Point(12, 447);
            this.labelBuffDecaySlope.Name = "labelBuffDecaySlope";
            this.labelBuffDecaySlope.Text = "Decay slope";
            // 
            // textBoxBuffDecaySlope1
            // 
            this.textBoxBuffDecaySlope1.Location = new System.Drawing.Point(200, 444);
            this.textBoxBuffDecaySlope1.Name = "textBoxBuffDecaySlope1";
            this.textBoxBuffDecaySlope1.Size = new System.Drawing.Size(100, 20);
            // 
            // textBoxBuffDecaySlope2
            // 
            this.textBoxBuffDecaySlope2.Location = new System.Drawing.Point(310, 444);
            this.textBoxBuffDecaySlope2.Name = "textBoxBuffDecaySlope2";
            this.textBoxBuffDecaySlope2.Size = new System.Drawing.Size(100, 20);
            // 
            // labelBuffExpParam
            // 
            this.labelBuffExpParam.AutoSize = true;
            this.labelBuffExpParam.Location = new System.Drawing.Point(12, 474);
            this.labelBuffExpParam.Name = "labelBuffExpParam";
            this.labelBuffExpParam.Text = "Exponential decay parameter";
            // 
            // textBoxBuffExpParam1
            // 
            this.textBoxBuffExpParam1.Location = new System.Drawing.Point(200, 471);
            this.textBoxBuffExpParam1.Name = "textBoxBuffExpParam1";
            this.textBoxBuffExpParam1.Size = new System.Drawing.Size(100, 20);
            // 
            // textBoxBuffExpParam2
            // 
            this.textBoxBuffExpParam2.Location = new System.Drawing.Point(310, 471);
            this.textBoxBuffExpParam2.Name = "textBoxBuffExpParam2";
            this.textBoxBuffExpParam2.Size = new System.Drawing.Size(100, 20);
            // 
            // labelBuffOffset
            // 
            this.labelBuffOffset.AutoSize = true;
            this.labelBuffOffset.Location = new System.Drawing.Point(12, 501);
            this.labelBuffOffset.Name = "labelBuffOffset";
            this.labelBuffOffset.Text = "Offset";
            // 
            // textBoxBuffOffset1
            // 
            this.textBoxBuffOffset1.Location = new System.Drawing.Point(200, 498);
            this.textBoxBuffOffset1.Name = "textBoxBuffOffset1";
            this.textBoxBuffOffset1.Size = new System.Drawing.Size(100, 20);
            // 
            // textBoxBuffOffset2
            // 
            this.textBoxBuffOffset2.Location = new System.Drawing.Point(310, 498);
            this.textBoxBuffOffset2.Name = "textBoxBuffOffset2";
            this.textBoxBuffOffset2.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(200, 531);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.Text = "Load";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(290, 531);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(380, 531);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.Text = "Run";
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // DSBuff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 566);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.textBoxBuffOffset2);
            this.Controls.Add(this.textBoxBuffOffset1);
            this.Controls.Add(this.labelBuffOffset);
            this.Controls.Add(this.textBoxBuffExpParam2);
            this.Controls.Add(this.textBoxBuffExpParam1);
            this.Controls.Add(this.labelBuffExpParam);
            this.Controls.Add(this.textBoxBuffDecaySlope2);
            this.Controls.Add(this.textBoxBuffDecaySlope1);
            this.Controls.Add(this.labelBuffDecaySlope);
            this.Controls.Add(this.textBoxBuffDist2);
            this.Controls.Add(this.textBoxBuffDist1);
            this.Controls.Add(this.labelBuffDist);
            this.Controls.Add(this.labelBuffer2);
            this.Controls.Add(this.labelBuffer1);
            this.Controls.Add(this.comboBoxBuffType);
            this.Controls.Add(this.labelBuffType);
            this.Controls.Add(this.comboBoxNodeDistanceType);
            this.Controls.Add(this.labelNodeDistanceType);
            this.Controls.Add(this.comboBoxDistCalcType);
            this.Controls.Add(this.labelDistCalcType);
            this.Controls.Add(this.textBoxSaveXMLFile);
            this.Controls.Add(this.labelSaveXMLFile);
            this.Controls.Add(this.textBoxBufferedParcelFile);
            this.Controls.Add(this.labelBufferedParcelFile);
            this.Controls.Add(this.textBoxOpenSpacesNodeFile);
            this.Controls.Add(this.labelOpenSpacesNodeFile);
            this.Controls.Add(this.textBoxParcelNodeFile);
            this.Controls.Add(this.labelParcelNodeFile);
            this.Controls.Add(this.textBoxNodeDistanceFile);
            this.Controls.Add(this.labelNodeDistanceFile);
            this.Controls.Add(this.textBoxNodeFile);
            this.Controls.Add(this.labelNodeFile);
            this.Controls.Add(this.textBoxCircuityFile);
            this.Controls.Add(this.labelCircuityFile);
            this.Controls.Add(this.textBoxOpenSpacesFile);
            this.Controls.Add(this.labelOpenSpacesFile);
            this.Controls.Add(this.textBoxTransitStopsFile);
            this.Controls.Add(this.labelTransitStopsFile);
            this.Controls.Add(this.textBoxIntersectionFile);
            this.Controls.Add(this.labelIntersectionFile);
            this.Controls.Add(this.textBoxParcelFile);
            this.Controls.Add(this.labelParcelFile);
            this.Name = "DSBuff";
            this.Text = "Parcel Buffering Tool";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelParcelFile;
        private System.Windows.Forms.TextBox textBoxParcelFile;
        private System.Windows.Forms.Label labelIntersectionFile;
        private System.Windows.Forms.TextBox textBoxIntersectionFile;
        private System.Windows.Forms.Label labelTransitStopsFile;
        private System.Windows.Forms.TextBox textBoxTransitStopsFile;
        private System.Windows.Forms.Label labelOpenSpacesFile;
        private System.Windows.Forms.TextBox textBoxOpenSpacesFile;
        private System.Windows.Forms.Label labelCircuityFile;
        private System.Windows.Forms.TextBox textBoxCircuityFile;
        private System.Windows.Forms.Label labelNodeFile;
        private System.Windows.Forms.TextBox textBoxNodeFile;
        private System.Windows.Forms.Label labelNodeDistanceFile;
        private System.Windows.Forms.TextBox textBoxNodeDistanceFile;
        private System.Windows.Forms.Label labelParcelNodeFile;
        private System.Windows.Forms.TextBox textBoxParcelNodeFile;
        private System.Windows.Forms.Label labelOpenSpacesNodeFile;
        private System.Windows.Forms.TextBox textBoxOpenSpacesNodeFile;
        private System.Windows.Forms.Label labelBufferedParcelFile;
        private System.Windows.Forms.TextBox textBoxBufferedParcelFile;
        private System.Windows.Forms.Label labelSaveXMLFile;
        private System.Windows.Forms.TextBox textBoxSaveXMLFile;
        private System.Windows.Forms.Label labelDistCalcType;
        private System.Windows.Forms.ComboBox comboBoxDistCalcType;
        private System.Windows.Forms.Label labelNodeDistanceType;
        private System.Windows.Forms.ComboBox comboBoxNodeDistanceType;
        private System.Windows.Forms.Label labelBuffType;
        private System.Windows.Forms.ComboBox comboBoxBuffType;
        private System.Windows.Forms.Label labelBuffer1;
        private System.Windows.Forms.Label labelBuffer2;
        private System.Windows.Forms.Label labelBuffDist;
        private System.Windows.Forms.TextBox textBoxBuffDist1;
        private System.Windows.Forms.TextBox textBoxBuffDist2;
        private System.Windows.Forms.Label labelBuffDecaySlope;
        private System.Windows.Forms.TextBox textBoxBuffDecaySlope1;
        private System.Windows.Forms.TextBox textBoxBuffDecaySlope2;
        private System.Windows.Forms.Label labelBuffExpParam;
        private System.Windows.Forms.TextBox textBoxBuffExpParam1;
        private System.Windows.Forms.TextBox textBoxBuffExpParam2;
        private System.Windows.Forms.Label labelBuffOffset;
        private System.Windows.Forms.TextBox textBoxBuffOffset1;
        private System.Windows.Forms.TextBox textBoxBuffOffset2;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonRun;
    }
}
