/*
 * Carries the data of an items-moved event, which is a list of item indexes and a target index.
 */
using System;
using System.Collections.Generic;

namespace Zalvozo.MusicPlayer.Forms.Components
{
    class ItemsMovedEventArgs
    {
        // Members
        int index;
        List<int> items;

        // Constructors
        public ItemsMovedEventArgs()
        {
            // This form starts with an empty list and Index 0, so Items is not null for it.
            this.items = new List<int>();
        }

        public ItemsMovedEventArgs(List<int> items, int index)
        {
            this.items = items;
            this.index = index;
        }

        public int Index
        {
            get { return this.index; }
        }

        public List<int> Items
        { 
            get { return this.items; } 
        }
    }
}
