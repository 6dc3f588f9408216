/*
 * One side menu entry: its caption, its icon file name and the page type opened when it is tapped.
 */
using System;

namespace WineApp
{
    public class MasterPageItem
    {
        public string Title { get; set; }

        public string IconSource { get; set; }

        public Type TargetType { get; set; }
    }
}
