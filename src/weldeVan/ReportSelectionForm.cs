/*
 * Shows a localized dialog where the user ticks which report sheets to include, with one checkbox
 * per sheet name and every box checked at first. Previous, Next and validation each copy the
 * checked boxes' display texts into SelectedSheets. The caller reads DialogResult to tell the
 * choices apart: No means go back, OK means continue with at least one sheet, and Cancel means
 * abort. A caller can restore an earlier choice by passing SelectedSheets back to
 * SetSelectedSheets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DALMETRA.weldeVan
{
    /// <summary>
    /// 报告内容选择窗口
    /// </summary>
    public class ReportSelectionForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The order of this array sets the order of the checkboxes and of SelectedSheets.
        /// </summary>
        private string[] AllSheetNames;
        private CheckBox[] checkBoxes;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnCancel;
        private Button helpButton;

        /// <summary>
        /// Holds the localized display texts, not keys, so a list saved in one language won't match
        /// checkboxes built in the other.
        /// </summary>
        public List<string> SelectedSheets { get; private set; } = new List<string>();
        public bool IsEnglish { get; private set; } = false;

        public ReportSelectionForm(bool isEnglish)
        {
            IsEnglish = isEnglish;
            AllSheetNames = new string[]
            {
                ReportText.Get("Sheet_VoltageDeviation", isEnglish),
                ReportText.Get("Sheet_Frequency", isEnglish),
                ReportText.Get("Sheet_VoltageUnbalance", isEnglish),
                ReportText.Get("Sheet_HarmonicVoltage", isEnglish),
                ReportText.Get("Sheet_HarmonicCurrent", isEnglish),
                ReportText.Get("Sheet_Flicker", isEnglish)
            };
            InitializeComponent();
        }

        /// <summary>
        /// 设置已选中的sheet（用于恢复选择）
        /// </summary>
        public void SetSelectedSheets(List<string> selectedSheets)
        {
            // A null or empty list keeps the default all-checked state instead of unchecking
            // everything.
            if (selectedSheets == null || selectedSheets.Count == 0)
                return;

            // 先取消所有选中
            foreach (var checkBox in checkBoxes)
            {
                checkBox.Checked = false;
            }

            // 恢复选中状态
            foreach (var sheetName in selectedSheets)
            {
                // Checkboxes are matched by their visible text, so names that don't match any box
                // are ignored.
                var checkBox = checkBoxes.FirstOrDefault(cb => cb.Text == sheetName);
                if (checkBox != null)
                {
                    checkBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// Buttons sit below the last checkbox; with six sheets, yPos = 30 + 6 * 30 + 20 = 230.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = ReportText.Get("Prompt_SelectReportContent", IsEnglish);
            this.Size = new System.Drawing.Size(420, 350);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // 创建复选框
            int yPos = 30;
            int spacing = 30;
            int leftMargin = 30;

            checkBoxes = new CheckBox[AllSheetNames.Length];

            // 添加全选/取消全选
            Label titleLabel = new Label
            {
                Text = IsEnglish ? "Select Report Types:" : "选择报告类型：",
                Location = new System.Drawing.Point(leftMargin, 10),
                Size = new System.Drawing.Size(200, 20),
                Font = new System.Drawing.Font("Microsoft YaHei", 10, System.Drawing.FontStyle.Bold)
            };
            this.Controls.Add(titleLabel);

            Button selectAllBtn = new Button
            {
                Text = IsEnglish ? "Select All" : "全选",
                Location = new System.Drawing.Point(250, 10),
                Size = new System.Drawing.Size(70, 25),
                Font = new System.Drawing.Font("Microsoft YaHei", 8)
            };
            selectAllBtn.Click += (s, e) =>
            {
                foreach (var cb in checkBoxes)
                {
                    cb.Checked = true;
                }
            };

            Button deselectAllBtn = new Button
            {
                Text = IsEnglish ? "Unselect All" : "取消全选",
                Location = new System.Drawing.Point(320, 10),
                Size = new System.Drawing.Size(70, 25),
                Font = new System.Drawing.Font("Microsoft YaHei", 8)
            };
            deselectAllBtn.Click += (s, e) =>
            {
                foreach (var cb in checkBoxes)
                {
                    cb.Checked = false;
                }
            };

            this.Controls.Add(selectAllBtn);
            this.Controls.Add(deselectAllBtn);

            for (int i = 0; i < AllSheetNames.Length; i++)
            {
                CheckBox checkBox = new CheckBox
                {
                    Text = AllSheetNames[i],
                    Location = new System.Drawing.Point(leftMargin, yPos + i * spacing),
                    Width = 320,
                    Checked = true, // 默认全选
                    Font = new System.Drawing.Font("Microsoft YaHei", 9)
                };
                checkBoxes[i] = checkBox;
                this.Controls.Add(checkBox);
            }

            // 按钮位于复选框下方
            yPos = 30 + AllSheetNames.Length * spacing + 20;
            
            // 按钮
            btnPrevious = new Button
            {
                Text = IsEnglish ? "Previous" : "上一步",
                Location = new System.Drawing.Point(leftMargin, yPos),
                Size = new System.Drawing.Size(80, 30),
                Font = new System.Drawing.Font("Microsoft YaHei", 9)
            };
            btnPrevious.Click += BtnPrevious_Click;
            this.Controls.Add(btnPrevious);
            
            btnNext = new Button
            {
                Text = IsEnglish ? "Next" : "下一步",
                Location = new System.Drawing.Point(leftMargin + 90, yPos),
                Size = new System.Drawing.Size(80, 30),
                Font = new System.Drawing.Font("Microsoft YaHei", 9)
            };
            btnNext.Click += BtnNext_Click;

            btnCancel = new Button
            {
                Text = ReportText.Get("Button_Cancel", IsEnglish),
                Location = new System.Drawing.Point(leftMargin + 180, yPos),
                Size = new System.Drawing.Size(80, 30),
                Font = new System.Drawing.Font("Microsoft YaHei", 9)
            };
            btnCancel.Click += BtnCancel_Click;
            
            // 帮助按钮
            helpButton = new Button
            {
                Text = ReportText.Get("Button_More", IsEnglish),
                Location = new System.Drawing.Point(leftMargin + 270, yPos),
                Size = new System.Drawing.Size(80, 30),
                Font = new System.Drawing.Font("Microsoft YaHei", 9)
            };
            helpButton.Click += HelpButton_Click;

            this.Controls.Add(btnNext);
            this.Controls.Add(btnCancel);
            this.Controls.Add(helpButton);

            this.AcceptButton = btnNext;
            this.CancelButton = btnCancel;
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            SaveCurrentSelection();
            // The selection is saved first so the caller can restore it when this step is shown
            // again.
            this.DialogResult = DialogResult.No; // 返回No表示要返回上一步
            this.Close();
        }
        
        private void BtnNext_Click(object sender, EventArgs e)
        {
            SaveCurrentSelection();
            
            // With nothing checked, the dialog stays open and DialogResult is left unset.
            if (SelectedSheets.Count == 0)
            {
                MessageBox.Show(ReportText.Get("Prompt_SelectAtLeastOne", IsEnglish), ReportText.Get("Title_Prompt", IsEnglish), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SaveCurrentSelection()
        {
            // Clearing first keeps repeated saves from adding duplicate entries.
            SelectedSheets.Clear();
            foreach (var checkBox in checkBoxes)
            {
                if (checkBox.Checked)
                {
                    SelectedSheets.Add(checkBox.Text);
                }
            }
        }
        
        /// <summary>
        /// 帮助按钮点击事件
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            using (var helpDialog = new SimpleHelpDialog(IsEnglish))
            {
                helpDialog.ShowDialog(this);
            }
        }
        
        /// <summary>
        /// 设置“上一步”按钮的可见性
        /// </summary>
        public bool ShowPreviousButton
        {
            // btnPrevious exists as soon as the constructor returns, because InitializeComponent
            // runs there.
            get { return btnPrevious.Visible; }
            set { btnPrevious.Visible = value; }
        }

        /// <summary>
        /// 验证选择是否有效并保存当前选择
        /// </summary>
        public bool ValidateSelection()
        {
            // As a side effect, this overwrites SelectedSheets even when it returns false.
            SaveCurrentSelection();
            return SelectedSheets.Count > 0;
        }

        /// <summary>
        /// 处理快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+← 返回上一步
            if (keyData == (Keys.Alt | Keys.Left))
            {
                // The handlers ignore sender and args, so passing nulls is fine.
                BtnPrevious_Click(null, null);
                return true;
            }
            // Alt+→ 下一步
            else if (keyData == (Keys.Alt | Keys.Right))
            {
                BtnNext_Click(null, null);
                return true;
            }
            // ESC 关闭
            else if (keyData == Keys.Escape)
            {
                // Escape is caught here, before the form's CancelButton handling, and follows the
                // same path.
                BtnCancel_Click(null, null);
                return true;
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
