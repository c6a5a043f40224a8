/*
 * Keeps one shared list of controls that together form a multi-selection, paints each listed
 * control with the system highlight color, and copies a value entered in one of them to the
 * others. Instance returns null until Create has run, and again after Destroy has disposed it and
 * dropped the reference. Add accepts only controls that implement IMultiSelect and report
 * EnableMultiSelect. Remove and Clear give controls back their own color through ResetBackColor.
 * Most list access happens inside a Monitor on a private lock object, and a static flag makes
 * SetValueToMultiSelect skip any call that arrives while it is already writing values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;

namespace Fenvarex.Control
{
    using Control = System.Windows.Forms.Control;

    public class MultiSelectManager : ICollection<Control>, IDisposable
    {
        //-------------- 静的メンバ --------------

        /// <summary>シングルトン checked</summary>
        static MultiSelectManager s_instance;
        /// <summary>.Netフレームワークの選択色 checked</summary>
        static Color SELECTED_COLOR = SystemColors.Highlight;
        /// <summary>ロック更新用フラグ</summary>
        static bool s_busy = false;

        /// <summary>インスタンスの作成 checked</summary>
        static public void Create()
        {
            // Each call builds a new, empty manager and replaces the reference that Instance
            // returns.
            s_instance = new MultiSelectManager();
        }
        /// <summary>インスタンスの破棄 checked</summary>
        static public void Destroy()
        {
            if (s_instance != null)
            {
                s_instance.Dispose();
                s_instance = null;
            }
        }

        static public MultiSelectManager Instance
        {
            get
            {
                return s_instance;
            }
        }


        //-------------- メンバ --------------
        object thislock = new object();

        /// <summary>登録されているコントロールのコレクション checked</summary>
        private List<Control> m_container = new List<Control>();

        //-------------- 関数 --------------
        /// <summary>コンストラクタ</summary>
        public MultiSelectManager()
        {
        }
        /// <summary>インスタンスの開放 checked</summary>
        public void Dispose()
        {
            // Only empties the list; unlike Clear, it does not call ResetBackColor on the
            // controls.
            m_container.Clear();
        }

        /// <summary>スレッドでのロック処理</summary>
        public void Lock()
        {
            // Lock and Unlock must be paired on the same thread, because Monitor.Exit throws
            // SynchronizationLockException when the calling thread does not hold the lock.
            System.Threading.Monitor.Enter(thislock);
        }

        /// <summary>スレッドでの解放処理</summary>
        public void Unlock()
        {
            System.Threading.Monitor.Exit(thislock);
        }
       



        /// <summary>選択されているコントロールのリストのトップを返す</summary>
        public Control FirstControl
        {
            get
            {
                Control firstItem = null;
                Lock();
                // Gives null for an empty list; otherwise it gives the earliest-added control
                // still registered, since Add appends to the end.
                firstItem = m_container.Count > 0 ? m_container[0] : null;
                Unlock();
                return firstItem;
            }
        }

        //-------------- インターフェース実装 --------------
        #region ICollection<Control> メンバ

        /// <summary>
        /// 登録する
        /// Control_Enterイベントから呼ばれるのでロックが必要
        /// </summary>
        /// <param name="item">登録するコントロール</param>
        public void Add(Control item)
        {
            // A control without IMultiSelect, or a null item, gives null here and is ignored
            // without error.
            IMultiSelect iMultiSel = item as IMultiSelect;
            if (iMultiSel != null)
            {
                Lock();
                // The Contains check keeps each control in the list only once, and after a new
                // entry is added every listed control is repainted, not just the new one.
                if (iMultiSel.EnableMultiSelect && m_container.Contains(item) == false)
                {
                    m_container.Add(item);
                    SetColorToMultiSelectedItems();
                }
                Unlock();
            }
        }

        /// <summary>
        /// 解除する
        /// </summary>
        /// <param name="item">解除するコントロール</param>
        /// <returns>解除した場合のみにTrue</returns>
        public bool Remove(Control item)
        {
            bool result = false;
            Lock();
            IMultiSelect iMultiSel = item as IMultiSelect;
            if (iMultiSel != null)
            {
                // The color is reset even if the control was never listed, in which case Remove
                // still returns false.
                iMultiSel.ResetBackColor();
            }
            result = m_container.Remove(item);
            // Repaints the controls still listed after the removal.
            SetColorToMultiSelectedItems();
            Unlock();
            return result;
        }

        /// <summary>
        /// コレクションをクリアする
        /// </summary>
        public void Clear()
        {
            Lock();
            // Each control's own color is restored before the list is emptied, so none keeps the
            // highlight.
            foreach (Control item in m_container)
            {
                IMultiSelect isel = item as IMultiSelect;
                if (isel != null)
                {
                    isel.ResetBackColor();
                }
            }
            m_container.Clear();
            Unlock();
        }

        /// <summary>
        /// 選択しているコントロールの色を変更する
        /// </summary>
        private void SetColorToMultiSelectedItems()
        {
            // Runs only from Add and Remove, while they hold the lock.
            foreach (Control item in m_container)
            {
                item.BackColor = SELECTED_COLOR;
            }
        }

        /// <summary>
        /// Copies strVal to every listed control except calledItem; for example, with A, B and C
        /// listed and A calling with "5", B and C receive "5" and A is left alone. Controls with
        /// IMultiSelect and EnableMultiSelect get SetPersonalValue; all others get Text set
        /// directly.
        /// </summary>
        public void SetValueToMultiSelect(Control calledItem, string strVal)
        {
            // The flag and the count are checked before the lock is taken; an empty list returns
            // at once.
            if (!s_busy && m_container.Count > 0)
            {
                s_busy = true;
                Lock();
                foreach (Control item in m_container)
                {
                    // Reference comparison, so only the exact calling control is skipped.
                    if ( calledItem != item )
                    {
                        IMultiSelect isel = item as IMultiSelect;
                        if (isel != null && isel.EnableMultiSelect == true)
                        {
                            isel.SetPersonalValue(strVal);
                        }
                        else
                        {
                            item.Text = strVal;
                        }
                    }
                }
                Unlock();
                s_busy = false;
            }
        }

        /// <summary>
        /// 登録を確認する
        /// </summary>
        /// <param name="item">コントロール</param>
        /// <returns>登録されている場合のみにTrue</returns>
        public bool Contains(Control item)
        {
            bool result = false;
            Lock();
            result = m_container.Contains(item);
            Unlock();
            return result;
        }

        /// <summary>
        /// コレクションをインデックス付でコピーする
        /// </summary>
        /// <param name="array">コピー先</param>
        /// <param name="arrayIndex">コピー先インデックス</param>
        public void CopyTo(Control[] array, int arrayIndex)
        {
            Lock();
            m_container.CopyTo(array, arrayIndex);
            Unlock();
        }

        /// <summary>
        /// コレクションの数を取得する
        /// </summary>
        public int Count
        {
            get
            {
                // Reads the count without taking the lock.
                return m_container.Count;
            }
        }

        /// <summary>
        /// コレクションが書き込み禁止かどうかを取得する
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                // Always false, so generic code that uses ICollection may call Add, Remove and
                // Clear.
                return false;
            }
        }
        #endregion

        #region IEnumerable<Control> メンバ

        /// <summary>
        /// Enumerator を取得する
        /// </summary>
        /// <returns>IEnumerator</returns>
        public IEnumerator<Control> GetEnumerator()
        {
            // Hands out the List enumerator itself; changing the list during enumeration makes the
            // next MoveNext throw InvalidOperationException.
            return m_container.GetEnumerator();
        }
        #endregion

        #region IEnumerable メンバ

        /// <summary>
        /// Enumerator を取得する
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_container.GetEnumerator();
        }
        #endregion
    } // end class
} // end namespace
