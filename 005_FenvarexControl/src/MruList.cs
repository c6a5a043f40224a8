/*
 * A menu item that keeps file names most-recent-first, capped at MaxItems, and shows them either
 * as its own submenu or, when Expansion is true, spread directly into the parent's drop-down after
 * itself. The constructor puts the item in place of a placeholder. Add, FilenameList and Expansion
 * rebuild the shown items through Refresh, which recognises its generated items by a non-null Tag.
 * Clicking a generated item raises ItemClick with that item's file name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.IO;

namespace Fenvarex.Control
{
    /// <summary>
    /// 最近の検索履歴を表示
    /// </summary>
    [ToolboxBitmap( typeof( ToolStripMenuItem ) )]
    public class MruList : ToolStripMenuItem
    {
        public class ItemClickEventArgs : EventArgs
        {
            public string Filename
            {
                get;
                set;
            }

            public ToolStripMenuItem MenuItem
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Setting MaxItems trims the list at once but does not rebuild the shown items.
        /// </summary>
        public int MaxItems
        {
            get
            {
                return MaxItems_;
            }
            set
            {
                MaxItems_ = value;
                SetListCount( );
            }
        }

        private bool Expansion_;

        public bool Expansion
        {
            get
            {
                return Expansion_;
            }
            set
            {
                Expansion_ = value;
                Refresh( );
            }
        }

        private int MaxItems_ = 10;

        public delegate void ItemClickEventHandler( Object sender, ItemClickEventArgs e );

        public event ItemClickEventHandler ItemClick;

        public List<string> filename_list_ = new List<string>();

        private String id_;
        private ToolStripMenuItem parent_;

		public MruList( String id, ToolStripMenuItem parent, ToolStripItem insert_pos )
		{
            id_ = id;
            parent_ = parent;
            // Assigned through the property, so the list is trimmed and Refresh runs in the
            // collapsed mode, since Expansion_ starts false.
            FilenameList = new List<string>( );

            // insert_pos must already be in the parent's drop-down: this item takes its index and
            // the placeholder is removed, replacing it.
            parent_.DropDownItems.Insert( parent_.DropDownItems.IndexOf( insert_pos ), this );
            parent_.DropDownItems.Remove( insert_pos );
		}

        public List<string> FilenameList
        {
            get
            {
                return filename_list_;
            }
            set
            {
                filename_list_ = value;
                SetListCount( );
                Refresh( );
            }
        }

        /// <summary>
        /// 最近のファイル・フォルダーのディレクトリ
        /// </summary>
		public string RecentDirectory
		{
			get
			{
				// Directory of the newest entry, or an empty string when the list is empty.
				if ( filename_list_.Count != 0 )
				{
					return Path.GetDirectoryName( filename_list_[ 0 ] );
				}
				else
				{
					return "";
				}

			}
		}

        /// <summary>
        /// 最近の検索履歴に追加
        /// </summary>
        public void Add( string filename )
        {
            // Removing an existing equal entry first keeps each added name once and moves it to
            // the front; [a, b, c] with Add(b) becomes [b, a, c].
            FilenameList.Remove( filename );

			FilenameList.Insert( 0, filename );

            SetListCount( );

			Refresh( );
        }

        private void SetListCount( )
        {
            // Drops from the end, where the oldest entries are; 11 names with MaxItems 10 lose the
            // last one.
            while ( FilenameList.Count > MaxItems_ )
            {
                FilenameList.RemoveAt( FilenameList.Count - 1 );
            }
        }

        private void OnClick( Object sender, EventArgs e )
        {
            if ( ItemClick != null )
            {
                ItemClickEventArgs e2 = new ItemClickEventArgs();
                e2.MenuItem = (ToolStripMenuItem)sender;
                // The file name comes from the item's Name, which CreateItem sets to the full file
                // name.
                e2.Filename = e2.MenuItem.Name;

                ItemClick( this, e2 );
            }
        }

        private void Refresh( )
        {
            if ( Expansion == true )
            {
                // In expanded mode this item is hidden and serves only as the anchor for the
                // position of the generated items.
                Available = false;

				//今の全項目をリストにコピー
			    List<ToolStripItem> temp = new List<ToolStripItem>();
                foreach ( ToolStripItem item in parent_.DropDownItems )
                {
                    // Generated items are recognised only by a non-null Tag, so every tagged item
                    // in the parent's drop-down is removed.
                    if ( item.Tag != null )
                    {
                        temp.Add( item );
                    }
                }
                //今の全項目を消す
                foreach ( ToolStripItem item in temp )
                {
                    parent_.DropDownItems.Remove( item );
                }

                //全項目を展開
                int pos = parent_.DropDownItems.IndexOf( this );
                // A separator goes before the anchor only when the anchor is not first and there
                // is at least one name; inserting it shifts the anchor, hence the extra increment.
                if ( pos > 0 && FilenameList.Count > 0 )
                {
                    ToolStripSeparator item = new ToolStripSeparator( );
                    item.Name = "Separator";
                    item.Tag = "Separator";

                    parent_.DropDownItems.Insert( pos, item );

                    pos++;
                }

                // Moves past the anchor so the names follow it in list order; with the anchor at
                // index 3 and a separator, the separator takes 3, the anchor 4, and the names
                // start at 5.
                pos++;
                int count = 1;

                foreach ( string line in FilenameList )
                {
                    parent_.DropDownItems.Insert( pos, CreateItem( line, count ) );

                    pos++;
                    count++;
                }
            }
            else
            {
                Available = true;
                // Items inserted into the parent while expanded are removed, as in the expanded case.
                List<ToolStripItem> temp = new List<ToolStripItem>();
                foreach ( ToolStripItem item in parent_.DropDownItems )
                {
                    if ( item.Tag != null )
                    {
                        temp.Add( item );
                    }
                }
                foreach ( ToolStripItem item in temp )
                {
                    parent_.DropDownItems.Remove( item );
                }
				//既存項目をクリア
				DropDownItems.Clear( );
				// Collapsed mode rebuilds this item's own submenu from scratch with the same
				// numbering as the expanded mode.
				int count = 1;

				//全項目を登録
				foreach ( string line in FilenameList )
				{
					DropDownItems.Add( CreateItem( line, count ) );
					count++;
				}
            }
        }

        private ToolStripMenuItem CreateItem( string filename, int accelerator_index )
        {
            ToolStripMenuItem item = new ToolStripMenuItem();

            // Entries 1 to 9 get a keyboard accelerator such as "&3"; the tenth and later are
            // prefixed with "-".
            string num = (accelerator_index < 10) ? ("&" + accelerator_index.ToString()) : "-";
            item.Name = filename;
            item.Text = num + " " + filename;
            // The Tag marks the item as generated for the removal pass in Refresh.
            item.Tag = filename;

            item.Click += new EventHandler(OnClick);

            return item;
        }
    }
}
