namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Class to define the 'shifts' of a box corners from the respective corner rectangle
    /// </summary>
    [LightweightSerializable]
    public class Shifts : System.ICloneable
    {
        /// <summary>
        /// Array of the four values which define the shifts (px)
        /// </summary>
        private float[] _Shifts;

        /// <summary>
        /// Accessor property to define the shifts. If a border side is not defined inside of the 'Borders' object, zero is returned
        /// </summary>
        /// <param name="side">Side</param>
        /// <returns>Shift</returns>
        public float this[BorderSide side]
        {
            get
            {
                // The sides are taken as numbered 1 to 4 and mapped to slots 0 to 3. Until any
                // side is set, every side reads as 0.
                return (_Shifts != null) ? _Shifts[(int)side - 1] : 0;
            }
            set
            {
                // The array is created on the first set, so an unset object stays without an
                // array.
                if (_Shifts == null)
                    _Shifts = new float[4];

                _Shifts[(int)side - 1] = value;
            }
        }

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>Cloned object</returns>
        public object Clone()
        {
            Shifts newShifts = new Shifts();
            if (_Shifts != null)
            {
                // A new array is made, so the clone's shifts can change without touching the
                // source.
                newShifts._Shifts = new float[_Shifts.Length];
                System.Array.Copy(_Shifts, newShifts._Shifts, _Shifts.Length);
            }
            return newShifts;
        }

    }
}
