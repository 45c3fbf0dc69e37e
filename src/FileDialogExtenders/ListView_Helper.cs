/*
 * Reads a file dialog's file list by finding the dialog's shell view child and then its list view
 * child by window class, then sending list-view messages to that control. Every helper looks up
 * the list view handle again on each call. Selection and text queries first check the index
 * against a freshly fetched item count. Text retrieval copies an LVITEM with its own text buffer
 * into unmanaged memory, sends its pointer, and frees both blocks afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Win32Types;
using m = Win32Types.NativeMethods;

namespace FileDialogExtenders
{
    internal static class ListView_Helper
    {
        //Get's the handle of the ListView Control
        internal static IntPtr GetListViewPtr(this NativeWindow dlgWrapper)
        {
            IntPtr hWndListView;
            // The search covers only the dialog's direct children; without a shell view child the
            // method returns IntPtr.Zero.
            IntPtr hWndShellView = m.FindWindowEx(dlgWrapper.Handle, IntPtr.Zero, "SHELLDLL_DefView", "");
            hWndListView = IntPtr.Zero;
            if (hWndShellView != IntPtr.Zero)
            {
                // Passing IntPtr.Zero as the window name lets a list view child with any title
                // match.
                hWndListView = m.FindWindowEx(hWndShellView, IntPtr.Zero, "SysListView32", IntPtr.Zero);
            }
            return hWndListView;
        }

        //Get's Amount of items in the ListView Control
        internal static int GetListViewItemCount(this NativeWindow dlgWrapper)
        {
            IntPtr hWndListView = dlgWrapper.GetListViewPtr();
            if (hWndListView != IntPtr.Zero)
            {
                return m.SendMessage(hWndListView, ListView_Messages.LVM_GETITEMCOUNT, IntPtr.Zero, IntPtr.Zero).ToInt32();
            }
            else
            {
                // A count of -1 makes the callers' index checks fail for every index, since no
                // index is both at least 0 and below -1.
                return -1;
            }
        }

        //Get's ListViewItem State indexed 
        internal static bool? IsListViewItemSelected(this NativeWindow dlgWrapper, int item)
        {
            if (item >= 0 && item < dlgWrapper.GetListViewItemCount())
            {
                IntPtr hWndListView = dlgWrapper.GetListViewPtr();
                // The state mask limits the returned state to the selection bit.
                IntPtr listViewItemState = m.SendMessage(hWndListView, ListView_Messages.LVM_GETITEMSTATE, new IntPtr(item),
                                                                        new IntPtr(ListView_Messages.LVIS_SELECTED));
                if (listViewItemState != IntPtr.Zero)
                {
                    return (listViewItemState.ToInt32() & ListView_Messages.LVIS_SELECTED) > 0;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Null separates an out-of-range index or a missing list view from an unselected
                // item, which returns false.
                return null;
            }
        }

        //Get's ListView Item Text indexed
        internal static string GetListViewItemText(this NativeWindow dlgWrapper, int item)
        {
            if (item >= 0 && item < dlgWrapper.GetListViewItemCount())
            {
                IntPtr hWndListView = dlgWrapper.GetListViewPtr();
                if (hWndListView != IntPtr.Zero)
                {
                    //Allocate External memory for LVItem and a dummy text being passed to SendMessage
                    LVITEM lvItem = new LVITEM
                    {
                        mask = ListView_Messages.LVIF_TEXT,
                        cchTextMax = 512,
                        iItem = item,
                        iSubItem = 0,
                        pszText = Marshal.AllocHGlobal(512 * Marshal.SystemDefaultCharSize),
                    };
                    // SendMessage carries only a pointer, so the struct must sit in unmanaged
                    // memory that the control can read and write.
                    IntPtr ptrLvItem = Marshal.AllocHGlobal(Marshal.SizeOf(lvItem));
                    try
                    {
                        Marshal.StructureToPtr(lvItem, ptrLvItem, false);
                        //Send this message to get listView Text
                        m.SendMessage(hWndListView, ListView_Messages.LVM_GETITEMTEXT, IntPtr.Zero, ptrLvItem);
                        // The control may point pszText at its own text instead of filling our
                        // buffer, so the pointer is read back from the struct it was sent.
                        return Marshal.PtrToStringAuto(Marshal.PtrToStructure<LVITEM>(ptrLvItem).pszText);
                    }
                    finally
                    {
                        //Free memory used/returned by the API
                        Marshal.FreeHGlobal(ptrLvItem);
                        // The buffer is freed through the managed copy's pointer, not through any
                        // pointer the control wrote back.
                        Marshal.FreeHGlobal(lvItem.pszText);
                    }
                }
            }

            // An empty string is returned for a bad index or when no list view exists.
            return string.Empty;
        }

    }

    /// <summary>
    /// Fields follow the native LVITEM order because a C# struct marshals sequentially by default.
    /// </summary>
    internal struct LVITEM
    {
        public uint mask;
        public int iItem;
        public int iSubItem;
        public uint state;
        public uint stateMask;
        public IntPtr pszText;
        public int cchTextMax;
        public int iImage;
        public IntPtr lParam;
    }

    internal static class ListView_Messages
    {
        /// <summary>
        /// Message IDs are offsets from this base; for example, LVM_GETITEMTEXT is 0x1000 + 75 =
        /// 0x104B.
        /// </summary>
        internal const int LVM_FIRST = 0x1000;
        internal const int LVM_GETITEMCOUNT = LVM_FIRST + 4;
        internal const int LVM_GETITEMSTATE = LVM_FIRST + 44;
        internal const int LVM_GETITEMTEXT = LVM_FIRST + 75;
        internal const int LVIS_SELECTED = 0x0002;
        internal const int LVIF_TEXT = 0x0001;
    }
}
