using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.Components
{
    /// <summary>
    /// ListView i cui elementi selezionati si trascinano in una nuova posizione. Il controllo
    /// sposta i propri elementi con la stessa regola di SongList.Move e poi segnala ItemsMoved,
    /// così vista e lista restano allineate. I file trascinati da fuori passano agli eventi
    /// DragEnter e DragDrop come sempre.
    /// </summary>
    class SortableListView : ListView
    {
        public event ItemsMovedEvent ItemsMoved;

        /// <summary>
        /// Dati del trascinamento interno: gli indici degli elementi spostati
        /// </summary>
        private class MovingItems
        {
            public List<int> Indices;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (SelectedIndices.Count == 0)
                return;
            MovingItems moving = new MovingItems();
            moving.Indices = new List<int>();
            foreach (int index in SelectedIndices)
                moving.Indices.Add(index);
            moving.Indices.Sort();
            DoDragDrop(moving, DragDropEffects.Move);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (e.Data.GetDataPresent(typeof(MovingItems)))
                e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (e.Data.GetDataPresent(typeof(MovingItems)))
                e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (!e.Data.GetDataPresent(typeof(MovingItems)) || Items.Count == 0)
                return;
            Point point = PointToClient(new Point(e.X, e.Y));
            ListViewItem target = GetItemAt(point.X, point.Y);
            // Sotto l'ultimo elemento vale come rilascio sull'ultimo
            MoveItems(((MovingItems)e.Data.GetData(typeof(MovingItems))).Indices, target != null ? target.Index : Items.Count - 1);
        }

        /// <summary>
        /// Sposta gli elementi (indici crescenti) sul bersaglio to, come SongList.Move: verso il
        /// basso finiscono dopo il bersaglio, verso l'alto prima, nel loro ordine.
        /// </summary>
        public void MoveItems(List<int> items, int to)
        {
            int count = 0;
            List<ListViewItem> moved = new List<ListViewItem>();
            BeginUpdate();
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i] < to)
                    count++;
                moved.Add(Items[items[i]]);
                Items.RemoveAt(items[i]);
            }
            int realTo = to - (count > 0 ? count - 1 : 0);
            foreach (ListViewItem item in moved)
                Items.Insert(realTo, item);
            foreach (ListViewItem item in moved)
                item.Selected = true;
            EndUpdate();
            if (ItemsMoved != null)
                ItemsMoved(this, new ItemsMovedEventArgs(items, to));
        }
    }
}
