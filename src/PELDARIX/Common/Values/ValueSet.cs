/*
 * Pairs a new value with the previous one and classifies the change. The result is Same when the
 * contents match, Next when they differ, First when there is no old value, and None for types or
 * mixes it does not recognise.
 */
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Common.Values
{
    public enum SetType
    {
        None,
        Same,
        Next,
        First
    }
    public class ValueSet<T> where T : class
    {
        public ValueSet(T newValue, T oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }
        public T NewValue { get; }
        public T OldValue { get; }
        /// <summary>
        /// Only CounterValue, InformationValue and MibValue pairs of one type are classified. For
        /// example, new 5 with old 5 gives Same, new 6 with old 5 gives Next, and new 6 with old
        /// null gives First. A null new value, a CounterValue paired with a MibValue, or a
        /// SupplyCounterValue pair all give None.
        /// </summary>
        public SetType TypeOfSet
        {
            get
            {
                T nv = NewValue;
                T ov = OldValue;
                if (nv is CounterValue ncv)
                {
                    if (ov is CounterValue ocv)
                        if (ncv.Value == ocv.Value)
                            return SetType.Same;
                        else
                            return SetType.Next;
                    if (ov == null)
                        return SetType.First;
                }
                else if (nv is InformationValue niv)
                {
                    if (ov is InformationValue oiv)
                        if (niv.Value == oiv.Value)
                            return SetType.Same;
                        else
                            return SetType.Next;
                    if (ov == null)
                        return SetType.First;
                }
                else if (nv is MibValue nmv)
                {
                    if (ov is MibValue omv)
                        if (nmv.Value == omv.Value)
                            return SetType.Same;
                        else
                            return SetType.Next;
                    if (ov == null)
                        return SetType.First;
                }
                return SetType.None;
            }
        }
        /// <summary>
        /// A null side prints as empty, for example new:6 old:.
        /// </summary>
        public override string ToString() => $"new:{NewValue} old:{OldValue}";
    }
}
