/*
 * Adds no members to Stack<T>, so every operation is the stack's own.
 */
using System.Collections.Generic;
using System.Collections;


namespace BRATAVEX.RtfToHtml
{
    class ZStack<T> : Stack<T>
    {
        
    }
}
