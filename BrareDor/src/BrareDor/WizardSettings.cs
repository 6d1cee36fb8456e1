using System;
using System.Runtime.InteropServices;

namespace BrareDor
{
    public class WizardSettings : IDisposable
    {
        /// <summary>
        /// Project type kept as a plain integer with no range check; it starts at 0 and is read and
        /// written only through ProjectType.
        /// </summary>
        protected int m_ProjectType;
        
        public WizardSettings() : base()
        {
            this.m_ProjectType = 0;
            return;
        }
        
        private void DisposeManaged()
        {
            return;
        }
        
        public int ProjectType
        {
            get
            {
                return this.m_ProjectType;
            }
            set
            {
                this.m_ProjectType = value;
            }
        }
        
        /// <summary>
        /// DisposeManaged runs only when disposing is true; a false call does nothing here.
        /// Subclasses may override this to add cleanup.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            // Called after disposal so the runtime skips finalizing this object.
            GC.SuppressFinalize(this);
        }
    }
}
