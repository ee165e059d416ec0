/*
 * Declares the contracts for data binding and for data objects. A bindable component exposes its
 * bindings and binding context, and a provider hands out currency managers. A data object stores
 * and returns data keyed by a format name or a Type.
 */
using System;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public interface IBindableComponent : IComponent, IDisposable
    {
        ControlBindingsCollection DataBindings { get; }
        BindingContext BindingContext { get; set; }
    }

    public interface ICurrencyManagerProvider
    {
        CurrencyManager CurrencyManager { get; }
        CurrencyManager GetRelatedCurrencyManager(string dataMember);
    }

    public interface IDataObject
    {
        object GetData(string format, bool autoConvert);
        object GetData(string format);
        object GetData(Type format);
        void SetData(string format, bool autoConvert, object data);
        void SetData(string format, object data);
        void SetData(Type format, object data);
        void SetData(object data);
        /// <summary>
        /// Each presence query mirrors a GetData overload, taking the same key by name or by Type,
        /// plus autoConvert where the name form takes it.
        /// </summary>
        bool GetDataPresent(string format, bool autoConvert);
        bool GetDataPresent(string format);
        bool GetDataPresent(Type format);
        string[] GetFormats(bool autoConvert);
        string[] GetFormats();
    }
}
