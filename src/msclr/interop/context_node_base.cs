/*
 * Ties unmanaged buffers to .NET disposal. marshal_context keeps a list of owned nodes and, on
 * Dispose, disposes each one that implements IDisposable. Each node class holds a single unmanaged
 * buffer and releases it in its own Dispose. context_node_wide_string copies a managed string into
 * unmanaged memory with Marshal.StringToHGlobalUni and writes the buffer's address into the
 * caller's char* slot, while tf frees its buffer through Module1.DeleteArray.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }

    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Nodes are disposed in insertion order; entries that do not implement IDisposable stay in
        /// the list but are skipped by the clean-up.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void _Clean_up()
        {
            foreach (object node in _clean_up_list)
            {
                IDisposable disposable = node as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Clean_up();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public class ConversionHelpers
        {
        }
    }

    internal class tf : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeBuffer()
        {
            Module1.DeleteArray((void*)_ptr);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                Module1.DeleteArray((void*)_ptr);
            }
            else
            {
                FreeBuffer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class context_node_wide_string : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe context_node_wide_string(char** _to_object, string _from_object)
        {
            // The copy is null-terminated UTF-16 owned by this node, not by the caller; if
            // _from_object is null, StringToHGlobalUni returns IntPtr.Zero, the caller's slot gets
            // a null pointer and FreeString frees nothing.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            _ip = ip;
            *_to_object = (char*)_ip.ToPointer();
        }

        private void FreeString()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            FreeString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace msclr.interop.details
{
    /// <summary>A narrow text buffer owned by a marshal context.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct tj { }

    /// <summary>A wide text buffer owned by a marshal context.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct tk { }
}
