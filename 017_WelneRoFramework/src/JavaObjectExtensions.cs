using System;
using Java.Lang;

namespace WelneRo.Framework
{
    public static class JavaObjectExtensions
    {
        /// <summary>
        /// This method checks if java object is alive or disposed.
        /// </summary>
        /// <param name="javaObject">Java object</param>
        /// <returns>Boolean. True: if java object is alive. Fals: if java object is disposed</returns>
        public static bool IsAlive(this Java.Lang.Object javaObject)
        {
            // Being an extension method, a null receiver reaches here instead of throwing.
            if (javaObject == null)
                return false;

            // A disposed wrapper keeps its managed object but its Handle becomes IntPtr.Zero, so
            // this catches objects already released.
            if (javaObject.Handle == IntPtr.Zero)
                return false;

            return true;

        }
    }
}
