/*
 * Holds arbitrary objects in a linked list and, on Dispose, calls Dispose on every entry that
 * implements IDisposable, in list order.
 */
namespace ResourceTracking
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    internal class DisposableBag : IDisposable
    {
        internal readonly LinkedList<object> Disposables = new LinkedList<object>();

        private void DisposeAll()
        {
            var enumerator = this.Disposables.GetEnumerator();
            IDisposable objectValue;

            while (enumerator.MoveNext())
            {
                // Null entries and objects that do not implement IDisposable cast to null and are
                // skipped.
                if ((objectValue = enumerator.Current as IDisposable) != null)
                {
                    objectValue.Dispose();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, the entries are left untouched.
            if (disposing)
            {
                this.DisposeAll();
            }
        }

        /// <summary>
        /// The list is not cleared, so a second call disposes the same entries again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public class Marker
        {
        }
    }
}
