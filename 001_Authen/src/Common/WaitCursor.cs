/*
 * Shows the wait cursor while an instance lives: the constructor saves Cursor.Current and sets the
 * wait cursor, and Dispose puts the saved cursor back.
 */
using System;
using System.Windows.Forms;

namespace Authen.Common
{
    /// <summary>
    /// 等待光标：创建时显示等待光标，释放时恢复原来的光标。
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor oldCursor;

        public WaitCursor()
        {
            oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = oldCursor;
        }
    }
}
