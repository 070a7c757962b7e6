using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    class Combo
    {

        /// <summary>
        /// Clears data first, so the list always holds exactly id.Length entries. code must have at
        /// least as many items as id.
        /// </summary>
        public void Add_Str(ObservableCollection<COMBO_DATA> data, int[] id, string[] code)
        {
            data.Clear();

            for (int i = 0; i < id.Length; i++) data.Add(new COMBO_DATA { i_id = id[i], r_list = code[i] });
        }

        public void Pos_Id(ObservableCollection<COMBO_DATA> data, ComboBox combo, int id)
        {
            // The first item with a matching id wins. If none matches, the current selection is
            // left unchanged.
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].i_id == id)
                {
                    combo.SelectedIndex = i;
                    break;
                }
            }
        }

        public void Pos_List(ObservableCollection<COMBO_DATA> data, ComboBox combo, string code)
        {
            // Matching is an exact, case-sensitive string comparison, and the first match wins. No
            // match leaves the selection unchanged.
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].r_list == code)
                {
                    combo.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the selected item's id through p and returns false only when the stored value
        /// changed. It returns true when nothing is selected or the value already matches. p must
        /// point to an int when size is ENUM_ARITH.INT; any other size is treated as a single byte.
        /// </summary>
        public unsafe bool Set_Id(ObservableCollection<COMBO_DATA> data, ComboBox combo, void* p, int size)
        {
            // When nothing is selected the target is left as is and the call reports no change.
            int idx = combo.SelectedIndex; if (idx < 0) return true;
            if (size == (int)ENUM_ARITH.INT)
            {
                // The target is left untouched when it already holds this id, so the caller can
                // tell "no change" from "changed".
                if (*(int*)p == data[idx].i_id) return true;

                *(int*)p = data[idx].i_id;
            }
            else
            {
                if (*(byte*)p == data[idx].i_id) return true;

                *(byte*)p = (byte)data[idx].i_id;
            }
            return false;
        }

        public string Set_List(ObservableCollection<COMBO_DATA> data, ComboBox combo)
        {
            // Returns an empty string when nothing is selected, so callers cannot tell that from
            // an item whose text is empty.
            int idx = combo.SelectedIndex; if (idx < 0) return ""; else return data[idx].r_list;
        }
    }
}
