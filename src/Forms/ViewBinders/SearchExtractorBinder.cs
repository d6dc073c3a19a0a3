using System;
using Zalvozo.MusicPlayer.Core.Extractors;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Forms.Components;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders {
    class SearchExtractorBinder : IExtractorBinder, IDisposable {
        ComboBox comboBox;
        SearchExtractor extractor;

        /// <summary>
        /// Rebinding first releases the previous extractor and handlers, so events are never
        /// attached twice.
        /// </summary>
        public void Bind(DatabaseExtractor extractor, ComboBox comboBox) {
            Dispose();
            this.extractor = (SearchExtractor)extractor;
            this.extractor.ItemExtracted += new ItemExtractedEvent(extractor_ItemExtracted);
            this.comboBox = comboBox;
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.comboBox.KeyDown += new KeyEventHandler(comboBox_KeyDown);
            this.comboBox.SelectedValueChanged += new EventHandler(comboBox_SelectedValueChanged);
            this.comboBox.Text = "";
            this.comboBox.Items.Clear();
            // The advanced search entry must stay last; the other handlers treat the last item as
            // this entry.
            comboBox.Items.Add(new ImageComboListItem("Ricerca avanzata...", Zalvozo.MusicPlayer.Properties.Resources.viewmag));
            this.extractor.StartList();
        }

        private void comboBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.SuppressKeyPress = true;
                this.extractor.StartFill(comboBox.Text);
            }
        }

        private void comboBox_SelectedValueChanged(object sender, EventArgs e) {
            // Choosing the last item opens the search dialog instead of running a query.
            // SelectedItem is null when nothing is selected, and then nothing runs.
            if (comboBox.SelectedItem == null)
                return;
            if (comboBox.SelectedItem.ToString() != this.comboBox.Items[this.comboBox.Items.Count - 1].ToString())
                this.extractor.StartFill(this.comboBox.SelectedItem.ToString());
            else {
                this.comboBox.Text = "";
                new FormSearch().ShowDialog();
            }
        }

        public void Dispose() {
            if (this.extractor != null) {
                this.extractor.Dispose();
            }
            if (comboBox != null) {
                comboBox.KeyDown -= new KeyEventHandler(comboBox_KeyDown);
                comboBox.SelectedValueChanged -= new EventHandler(comboBox_SelectedValueChanged);
            }
            this.extractor = null;
            this.comboBox = null;
        }

        void extractor_ItemExtracted(object sender) {
            if (comboBox.InvokeRequired) {
                // Extractor events may come from another thread, so the update is marshalled to
                // the UI thread.
                comboBox.Invoke(new ItemExtractedEvent(extractor_ItemExtracted), new Object[] { sender });
                return;
            }

            // Only the newest extracted item is added each time.
            int index = this.extractor.Items.Count - 1;
            // A new listing starts again from its first item: the searches shown before make way
            // for it, so each remembered search shows once. No search runs meanwhile, the text in
            // the box stays, and the entry matching it ends up selected: Mono selects it when the
            // list drops down, which would otherwise search it once more.
            this.comboBox.SelectedValueChanged -= new EventHandler(comboBox_SelectedValueChanged);
            string text = this.comboBox.Text;
            if (index == 0) {
                while (this.comboBox.Items.Count > 1)
                    this.comboBox.Items.RemoveAt(0);
            }
            // A separator is kept just before the advanced search entry, so new items go above it
            // at Count minus two.
            if (this.comboBox.Items.Count > 1) {
                if (this.comboBox.Items[this.comboBox.Items.Count - 2].GetType() != typeof(ImageComboSeparatorItem)) {
                    this.comboBox.Items.Insert(this.comboBox.Items.Count - 1, new ImageComboSeparatorItem());
                }
            }
            else this.comboBox.Items.Insert(this.comboBox.Items.Count - 1, new ImageComboSeparatorItem());
            if (this.extractor.SupportsIcon(index) == false) {
                this.comboBox.Items.Insert(this.comboBox.Items.Count - 2, this.extractor.Items[index]);
            }
            else {
                this.comboBox.Items.Insert(this.comboBox.Items.Count - 2, new ImageComboListItem(this.extractor.Items[index], this.extractor.GetIcon(index)));
            }
            if (this.extractor.Items[index] == text)
                this.comboBox.SelectedIndex = this.comboBox.Items.Count - 3;
            this.comboBox.Text = text;
            this.comboBox.SelectedValueChanged += new EventHandler(comboBox_SelectedValueChanged);
        }

        public void Next() {
            // Stops before the separator and the advanced search entry: the last search stands at
            // Count - 3.
            if (this.comboBox.SelectedIndex < this.comboBox.Items.Count - 3)
                this.comboBox.SelectedIndex++;
        }

        public void Reload() {
            if (this.comboBox.SelectedIndex >= 0 && this.comboBox.SelectedIndex < this.comboBox.Items.Count - 1)
                this.extractor.StartFill(this.comboBox.SelectedItem.ToString());
        }

    }
}
