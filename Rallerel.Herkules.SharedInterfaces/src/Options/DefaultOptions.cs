/*
 * Exposes the project's default options as a sequence holding one Option, the multimedia storage
 * location. The class is its own enumerator: GetEnumerator resets the shared Current and returns
 * this, so enumerations over one instance share one position.
 */
using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.Misc;
using System.Collections;

namespace Rallerel.Herkules.SharedInterfaces.Options
{
    public class DefaultOptions : IEnumerable<Option>, IEnumerator<Option>
    {
        /// <summary>
        /// Liefert die Default-Optionsobjekte des HerkulesProjektes
        /// </summary>
        /// <returns>DefaultOptions-Instanz</returns>
        public static DefaultOptions Instance()
        {
            // Each call makes a new instance, so separate callers get separate enumeration state.
            return new DefaultOptions();
        }

        public IEnumerator<Option> GetEnumerator()
        {
            Reset();
            return this;
        }
        public static Option MultimediaSpeicherOrt
        {
            get {
                // The option is built anew on each read, so changing a returned object does not
                // affect later reads.
                Option opt = new Option(new Guid("{C3A048F2-83F4-4425-ACAF-B1E4A6512592}"), @"S:\Mediainformationen", OptionType.ComputerOption);
                opt.DefaultOptionType = OptionType.ComputerOption;
                opt.Name = "MultimediaSpeicherOrt";
                opt.DataType = typeof(string);
                return opt;
            }

        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            Reset();
            return this;
        }

        private Option _current = null;

        public Option Current
        {
            get { return _current; }
            private set { _current = value; }
        }
        public void Dispose()
        {
            
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            bool retVal = false;
            // Null means "before the first item": the first call yields the option and returns
            // true, later calls return false until Reset.
            if (Current == null)
            {
                Current = MultimediaSpeicherOrt;

                retVal = true;
            }
            return retVal;
        }
        public void Reset()
        {
            Current = null;
        }
    }
}
