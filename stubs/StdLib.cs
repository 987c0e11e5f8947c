// Stand-in for the parts of the C++ standard library that the C++/CLI program was linked with:
// std::string (basic_string), the stream state (ios_base, basic_ios), the locale and its facets,
// error codes, the runtime's locks, and the vc_attributes enums. Each type keeps the layout that
// Module1 reads at fixed offsets (32-bit pointers, so an address kept in an int is an offset into
// this runtime's own block, runtimeBlock), and each member does the work of what it replaces.
using System.Runtime.InteropServices;

namespace vc_attributes
{
    internal enum YesNoMaybe { Yes, No, Maybe }

    internal enum AccessType { NoAccess, Read, Write, ReadWrite }
}

namespace std.io_errc
{
    internal enum io_errc { stream = 1 }
}

namespace std
{
    /// <summary>
    /// std::string: 16 bytes at offset 4 hold the text and its zero when it is shorter than 16,
    /// else a pointer to it; the length is at 20 and the capacity at 24. All zeros is "".
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    internal unsafe struct basic_string
    {
        [FieldOffset(4)] public fixed sbyte buf[16];
        [FieldOffset(4)] public sbyte* ptr;
        [FieldOffset(20)] public int size;
        [FieldOffset(24)] public int capacity;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Bool_struct { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_proxy { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _DebugHeapTag_t { }
    /// <summary>
    /// The mutex keeps the handle of the object that Monitor locks.
    /// </summary>
    internal struct _Mutex { public System.IntPtr handle; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Yarn { }
    /// <summary>
    /// basic_ios: the ios_base part first (state at 12, exceptions at 16), its stream buffer at 56.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct basic_ios { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct basic_streambuf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct error_category { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct error_code { }
    [StructLayout(LayoutKind.Sequential, Size = 144)] internal struct gh { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct ios_base { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct system_error { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct locale
    {
        /// <summary>
        /// A facet counts its references in the int at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct facet { }

        /// <summary>
        /// 0 until op_Implicit hands out an id.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct id { }
    }
}

internal partial class Module1
{
    internal static vc_attributes.YesNoMaybe SA_Yes, SA_No, SA_Maybe;
    internal static vc_attributes.AccessType SA_NoAccess, SA_Read, SA_Write, SA_ReadWrite;
    internal static double bii, big;
    /// <summary>
    /// The count of locale ids handed out.
    /// </summary>
    internal static int _Id_cnt;

    static readonly object[] runtimeLocks = { new object(), new object(), new object(), new object() };
    /// <summary>
    /// The global locale's implementation (a facet) at offset 8, its name, a std::string, at 32,
    /// and the iostream error category at 64.
    /// </summary>
    static unsafe byte* runtimeBlock;

    static unsafe byte* RuntimeBlock()
    {
        if (runtimeBlock == null)
        {
            byte* block = (byte*)@new(72);
            for (int i = 0; i < 72; i++)
            {
                block[i] = 0;
            }
            ((std.basic_string*)(block + 32))->buf[0] = (sbyte)'C';
            ((std.basic_string*)(block + 32))->size = 1;
            runtimeBlock = block;
        }
        return runtimeBlock;
    }

    /// <summary>
    /// operator!= of two std::strings.
    /// </summary>
    internal static unsafe bool op_Inequality(std.basic_string* left, std.basic_string* right)
    {
        if (left->size != right->size)
        {
            return true;
        }
        sbyte* a = _Myptr(left), b = _Myptr(right);
        for (int i = 0; i < left->size; i++)
        {
            if (a[i] != b[i])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// operator[] of a std::string.
    /// </summary>
    internal static unsafe sbyte* CharAt(std.basic_string* self, int position) => _Myptr(self) + position;

    /// <summary>
    /// _Myptr: the text, ended by a zero.
    /// </summary>
    internal static unsafe sbyte* _Myptr(std.basic_string* self) => self->capacity < 16 ? self->buf : self->ptr;

    /// <summary>
    /// assign: copies length bytes of text into the string, growing it where they do not fit.
    /// </summary>
    internal static unsafe void AssignStdString(std.basic_string* self, sbyte* text, int length)
    {
        if (length >= 16 && length > self->capacity)
        {
            if (self->capacity >= 16)
            {
                delete(self->ptr);
            }
            self->ptr = (sbyte*)@new((uint)length + 1);
            self->capacity = length;
        }
        memmove(_Myptr(self), text, (uint)length);
        _Myptr(self)[length] = 0;
        self->size = length;
    }

    /// <summary>
    /// char_traits&lt;char&gt;::eof.
    /// </summary>
    internal static int eof() => -1;

    /// <summary>
    /// The mutex's constructor.
    /// </summary>
    internal static unsafe void _Mutex_ctor(std._Mutex* self)
    {
        self->handle = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
    }

    /// <summary>
    /// _Orphan_all, which the container base's destructor runs: it drops its proxy.
    /// </summary>
    internal static unsafe void _Orphan_all(std._Container_base12* self)
    {
        *(int*)self = 0;
    }

    /// <summary>
    /// A facet's _Incref.
    /// </summary>
    internal static unsafe void _Incref(std.locale.facet* self)
    {
        System.Threading.Interlocked.Increment(ref *(int*)((byte*)self + 4));
    }

    /// <summary>
    /// A facet's _Decref.
    /// </summary>
    internal static unsafe void _Decref(std.locale.facet* self)
    {
        System.Threading.Interlocked.Decrement(ref *(int*)((byte*)self + 4));
    }

    /// <summary>
    /// The global locale's implementation, as the int that a locale keeps.
    /// </summary>
    internal static unsafe int _Init()
    {
        RuntimeBlock();
        return 8;
    }

    /// <summary>
    /// The global locale's implementation, as a facet.
    /// </summary>
    internal static unsafe std.locale.facet* _Getgloballocale() => (std.locale.facet*)(RuntimeBlock() + 8);

    /// <summary>
    /// The text of the std::string at an address kept as an int.
    /// </summary>
    internal static unsafe sbyte* fhy(int address) => _Myptr((std.basic_string*)(RuntimeBlock() + address));

    /// <summary>
    /// iostream_category.
    /// </summary>
    internal static unsafe std.error_category* iostream_category() => (std.error_category*)(RuntimeBlock() + 64);

    /// <summary>
    /// basic_ios::clear: with no stream buffer the bad bit (4) is set too.
    /// </summary>
    internal static unsafe void clear(std.basic_ios* self, int state, bool reraise)
    {
        clear((std.ios_base*)self, rdbuf(self) == null ? state | 4 : state, reraise);
    }

    /// <summary>
    /// ios_base::clear: sets the state and throws where it meets the exceptions mask.
    /// </summary>
    internal static unsafe void clear(std.ios_base* self, int state, bool reraise)
    {
        *(int*)((byte*)self + 12) = state;
        if ((state & *(int*)((byte*)self + 16)) != 0)
        {
            throw new System.IO.IOException("ios_base::failure " + state);
        }
    }

    /// <summary>
    /// basic_ios's destructor: it lets go of its stream buffer.
    /// </summary>
    internal static unsafe void gly(std.gh* self)
    {
        *(void**)((byte*)self + 56) = null;
    }

    /// <summary>
    /// ios_base's destructor: state, exceptions and width go back to zero.
    /// </summary>
    internal static unsafe void fia(std.basic_ios* self)
    {
        *(int*)((byte*)self + 12) = 0;
        *(int*)((byte*)self + 16) = 0;
        *(long*)((byte*)self + 32) = 0;
    }

    /// <summary>
    /// Takes the runtime's lock with this id.
    /// </summary>
    internal static void _Lockit_ctor(int lockId)
    {
        System.Threading.Monitor.Enter(runtimeLocks[lockId]);
    }

    /// <summary>
    /// Releases the runtime's lock with this id.
    /// </summary>
    internal static void _Lockit_dtor(int lockId)
    {
        System.Threading.Monitor.Exit(runtimeLocks[lockId]);
    }
}
