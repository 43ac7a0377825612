/*
 * Declares six empty ArrayList subclasses that give list-valued protocol fields distinct type
 * names. They add no members, so their elements are untyped objects that need casts when read.
 */
using System.Collections;

namespace protocol
{
    public class PtByteList : ArrayList
    { 
    }                             
    public class PtIntList : ArrayList
    { 
    }                             
    public class PtStringList : ArrayList
    { 
    }                             
    public class PtKeyValueList : ArrayList
    { 
    }                             
    public class PtIntKeyValueList : ArrayList
    { 
    }                             
    public class PtThreeElementList : ArrayList
    { 
    }                                       
}
