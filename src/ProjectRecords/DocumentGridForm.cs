using System;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable CS0168, CS0169, CS0171, CS0414

namespace ProjectRecords {
    public sealed partial class DocumentGridForm {
        /// <summary>
        /// Designer function; do not edit.
        /// </summary>
        private void InitializeComponent() {
            downloadButton = new Button();
            submitButton = new Button();
            captionsLabel = new Label();
            alignImageButton = new Button();
            zoomImageButton = new Button();
            setActiveImageButton = new Button();
            rotateRightButton = new Button();
            rotateLeftButton = new Button();
            zoomOutButton = new Button();
            zoomInButton = new Button();
            setMarkupViewButton = new Button();
            alignRightButton = new Button();
            alignLeftButton = new Button();
            rotateInstructionsLabel = new Label();
            gridview = new DataGridView();
            trainingButton = new Button();
            deleteImageButton = new Button();
            viewDocButton = new Button();
            ((System.ComponentModel.ISupportInitialize) (gridview)).BeginInit();
            SuspendLayout();
            //
            // download_btn
            //
            downloadButton.BackColor = Color.FromArgb((byte) 204, (byte) 231, (byte) 163);
            downloadButton.Location = new Point(103, 300);
            downloadButton.Name = "download_btn";
            downloadButton.Size = new Size(122, 34);
            downloadButton.TabIndex = 23;
            downloadButton.Text = "Download Image";
            downloadButton.UseVisualStyleBackColor = false;
            //
            // submit_btn
            //
            submitButton.BackColor = Color.FromArgb((byte) 204, (byte) 231, (byte) 163);
            submitButton.Location = new Point(247, 300);
            submitButton.Name = "submit_btn";
            submitButton.Size = new Size(118, 34);
            submitButton.TabIndex = 22;
            submitButton.Text = "Submit Images";
            submitButton.UseVisualStyleBackColor = false;
            //
            // captions_lbl
            //
            captionsLabel.AutoSize = true;
            captionsLabel.Location = new Point(11, 36);
            captionsLabel.Name = "captions_lbl";
            captionsLabel.Size = new Size(390, 25);
            captionsLabel.TabIndex = 21;
            captionsLabel.Text =
                "Check the images or photos you would like to upload and click 'Submit Images'.\r\n";
            //
            // align_image_btn
            //
            alignImageButton.Location = new Point(249, 565);
            alignImageButton.Name = "align_image_btn";
            alignImageButton.Size = new Size(116, 31);
            alignImageButton.TabIndex = 24;
            alignImageButton.Text = "Align Images";
            alignImageButton.UseVisualStyleBackColor = true;
            //
            // zoom_image_btn
            //
            zoomImageButton.Location = new Point(165, 566);
            zoomImageButton.Name = "zoom_image_btn";
            zoomImageButton.Size = new Size(71, 31);
            zoomImageButton.TabIndex = 25;
            zoomImageButton.Text = "Zoom";
            zoomImageButton.UseVisualStyleBackColor = true;
            //
            // set_active_image_btn
            //
            setActiveImageButton.Location = new Point(10, 565);
            setActiveImageButton.Name = "set_active_image_btn";
            setActiveImageButton.Size = new Size(152, 31);
            setActiveImageButton.TabIndex = 26;
            setActiveImageButton.Text = "Set Active Image";
            setActiveImageButton.UseVisualStyleBackColor = true;
            //
            // rotate_right
            //
            rotateRightButton.Location = new Point(140, 645);
            rotateRightButton.Name = "rotate_right";
            rotateRightButton.Size = new Size(95, 31);
            rotateRightButton.TabIndex = 27;
            rotateRightButton.Text = "Rotate Right";
            rotateRightButton.UseVisualStyleBackColor = true;
            //
            // rotate_left
            //
            rotateLeftButton.Location = new Point(10, 645);
            rotateLeftButton.Name = "rotate_left";
            rotateLeftButton.Size = new Size(89, 31);
            rotateLeftButton.TabIndex = 28;
            rotateLeftButton.Text = "Rotate Left";
            rotateLeftButton.UseVisualStyleBackColor = true;
            //
            // zoom_out_btn
            //
            zoomOutButton.Location = new Point(283, 605);
            zoomOutButton.Name = "zoom_out_btn";
            zoomOutButton.Size = new Size(82, 31);
            zoomOutButton.TabIndex = 29;
            zoomOutButton.Text = "Zoom Out";
            zoomOutButton.UseVisualStyleBackColor = true;
            //
            // zoom_in_btn
            //
            zoomInButton.Location = new Point(193, 605);
            zoomInButton.Name = "zoom_in_btn";
            zoomInButton.Size = new Size(84, 31);
            zoomInButton.TabIndex = 30;
            zoomInButton.Text = "Zoom In";
            zoomInButton.UseVisualStyleBackColor = true;
            //
            // set_markup_view_btn
            //
            setMarkupViewButton.Location = new Point(10, 605);
            setMarkupViewButton.Name = "set_markup_view_btn";
            setMarkupViewButton.Size = new Size(169, 31);
            setMarkupViewButton.TabIndex = 31;
            setMarkupViewButton.Text = "Set Markup View";
            setMarkupViewButton.UseVisualStyleBackColor = true;
            //
            // align_right
            //
            alignRightButton.Location = new Point(229, 645);
            alignRightButton.Name = "align_right";
            alignRightButton.Size = new Size(136, 31);
            alignRightButton.TabIndex = 32;
            alignRightButton.Text = "Align Selected >>";
            alignRightButton.UseVisualStyleBackColor = true;
            //
            // align_left
            //
            alignLeftButton.Location = new Point(95, 645);
            alignLeftButton.Name = "align_left";
            alignLeftButton.Size = new Size(135, 31);
            alignLeftButton.TabIndex = 33;
            alignLeftButton.Text = "<< Align Selected";
            alignLeftButton.UseVisualStyleBackColor = true;
            //
            // rotate_instructions_lbl
            //
            rotateInstructionsLabel.AutoSize = true;
            rotateInstructionsLabel.Location = new Point(12, 685);
            rotateInstructionsLabel.MaximumSize = new Size(600, 0);
            rotateInstructionsLabel.Name = "rotate_instructions_lbl";
            rotateInstructionsLabel.Size = new Size(583, 150);
            rotateInstructionsLabel.TabIndex = 34;
            rotateInstructionsLabel.Text =
                "Instructions: Select one or multiple images from the above gridview. Click the \"Align"
                + " Selected\" button to align the images from left to right whereas the \"<< Align " +
                "Selected\" button will align the images from right to left. The \"Set Markup View\" " +
                "button will load all anotations as red  lines to provide a visual who the app will" +
                " align the image.The \"Zoom In\" and \"Zoom Out\" buttons can be used to zoom in and" +
                " out of the Active Image which is set when clicking the \"Set Active Image\" button" +
                ". As a last step, the \"Align Image(s)\" button will be clickable and clicking on " +
                "it will align the image(s) acccording to your alignment setting";
            //
            // gridview
            //
            gridview.AllowUserToAddRows = false;
            gridview.AllowUserToDeleteRows = false;
            gridview.AllowUserToResizeRows = false;
            gridview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            gridview.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gridview.BackgroundColor = SystemColors.ButtonHighlight;
            gridview.BorderStyle = BorderStyle.None;
            gridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            gridview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridview.ColumnHeadersHeight = 45;
            gridview.GridColor = SystemColors.ButtonHighlight;
            gridview.Location = new Point(8, 76);
            gridview.MaximumSize = new Size(600, 200);
            gridview.Name = "gridview";

            gridview.RowHeadersWidth = 100;
            gridview.RowTemplate.Height = 75;

            //
            // training_btn
            //
            trainingButton.BackColor = Color.FromArgb((byte) 221, (byte) 235 , (byte) 247);
            trainingButton.Location = new Point(11, 300);
            trainingButton.Name = "training_btn";
            trainingButton.Size = new Size(92, 34);
            trainingButton.TabIndex = 36;
            trainingButton.Text = "Help";
            trainingButton.UseVisualStyleBackColor = false;
            //
            // delete_image_btn
            //
            deleteImageButton.Location = new Point(10, 645);
            deleteImageButton.Name = "delete_image_btn";
            deleteImageButton.Size = new Size(597, 50);
            deleteImageButton.TabIndex = 38;
            deleteImageButton.Text = "Delete Selected";
            deleteImageButton.UseVisualStyleBackColor = true;
            deleteImageButton.Click += deleteImageButton_Click; 

            //
            // view_doc_btn
            //
            viewDocButton.Location = new Point(18, 699);
            viewDocButton.Name = "view_doc_btn";
            viewDocButton.Size = new Size(585, 50);
            viewDocButton.TabIndex = 39;
            viewDocButton.Text = "View Document";
            viewDocButton.UseVisualStyleBackColor = true;

            //
            // tool
            //
            AutoScaleDimensions = new SizeF(10, 25);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(611, 337);
            Controls.Add(deleteImageButton);
            Controls.Add(downloadButton);
            Controls.Add(submitButton);
            Controls.Add(captionsLabel);
            Controls.Add(alignImageButton);
            Controls.Add(zoomImageButton);
            Controls.Add(setActiveImageButton);
            Controls.Add(setMarkupViewButton);
            Controls.Add(gridview);
            Controls.Add(zoomOutButton);
            Controls.Add(rotateInstructionsLabel);
            Controls.Add(trainingButton);
            Font = new Font("Calibra" + "ctSwift", 12F, FontStyle.Regular,
                GraphicsUnit.Pixel);
            Margin = new Padding(5, 6, 5, 6);
            MaximumSize = new Size(626, 376);
            MinimumSize = new Size(626, 376);
            Name = "tool";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Align and Markup Images";
            ((System.ComponentModel.ISupportInitialize) (gridview)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
