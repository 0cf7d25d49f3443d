using System;

namespace EvreTix.TELDANEX
{
    /// <summary>
    /// Mutable struct: copies from collections or properties won't propagate edits.
    /// </summary>
    public struct DocFormType
    {
        public int Form_Type { get; set; } //Тип документа

        public Int64 FormCode { get; set; } //Код документа        

    }    
}
