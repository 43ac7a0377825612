/*
 * Declares an empty ArrayList subclass that stores untyped objects, so callers must cast every
 * element they read back.
 */
using System.Collections;
using VirtualWorld;

namespace protocol
{
    public class PtServerInfoList : ArrayList
    {
    }
}
