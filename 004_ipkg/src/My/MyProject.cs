/*
 * Supplies the Visual Basic My.Forms and My.WebServices accessors. Each property asks a
 * ThreadSafeObjectProvider, which keeps one lazily created instance per thread in a named thread
 * data slot. MyForms creates form instances on request and refuses to create a form type while the
 * same thread is already creating it. MyWebServices creates and clears proxies without that guard.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
namespace ipkg.My
{
	[StandardModule, HideModuleName, GeneratedCode("MyTemplate", "8.0.0.0")]
	internal sealed class MyProject
	{
		private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
		private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

		/// <summary>
		/// Each thread gets its own MyForms, so forms reached through it are per thread.
		/// </summary>
		internal static MyForms Forms
		{
			[DebuggerHidden]
			get
			{
				return m_MyFormsObjectProvider.GetInstance;
			}
		}

		/// <summary>
		/// Per-thread lazy singleton: the slot name is fixed on first use, and the value lives in
		/// thread-local data under that name.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ComVisible(false)]
		internal sealed class ThreadSafeObjectProvider<T>
			where T : new()
		{
			private string _ContextID;

			internal T GetInstance
			{
				get
				{
					// The slot name is built once per provider. The unique identifier keeps the Forms
					// and WebServices providers from landing in the same named slot.
					if (_ContextID == null
						|| _ContextID.Length == 0)
					{
						string contextID = string.Format(CultureInfo.CurrentCulture, "{0}.Microsoft.VisualBasic.CompilerServices.ProjectData", Guid.NewGuid().ToString("N"));
						// CompareExchange sets the name only while it is still null, so racing
						// threads agree on the first stored name and discard their own.
						Interlocked.CompareExchange(ref _ContextID, contextID, null);
					}
					LocalDataStoreSlot namedDataSlot = Thread.GetNamedDataSlot(_ContextID);
					object objectValue = RuntimeHelpers.GetObjectValue(Thread.GetData(namedDataSlot));
					T val = Conversions.ToGenericParameter<T>(RuntimeHelpers.GetObjectValue(objectValue));
					// The slot is empty on this thread, so one T is created and stored; later
					// calls on the same thread return that same object.
					if (val == null)
					{
						val = new T();
						Thread.SetData(namedDataSlot, val);
					}
					return val;
				}
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public ThreadSafeObjectProvider()
			{
			}
		}

		[MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms"), EditorBrowsable(EditorBrowsableState.Never)]
		internal sealed class MyForms
		{
			/// <summary>
			/// ThreadStatic makes this table per thread and leaves it null until that thread first
			/// creates a form, hence the null check below.
			/// </summary>
			[ThreadStatic]
			private static Hashtable m_FormBeingCreated;

			[DebuggerHidden]
			private static T Create__Instance__<T>(T Instance)
				where T : Form, new()
			{
				bool SetProjectError(Exception exception)
				{
					ProjectData.SetProjectError(exception);
					return true;
				}

				if (Instance == null)
				{
					if (m_FormBeingCreated != null)
					{
						if (m_FormBeingCreated.ContainsKey(typeof(T)))
						{
							throw new InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
						}
					}
					else
					{
						m_FormBeingCreated = new Hashtable();
					}
					// Marking T before construction makes a constructor that asks for its own form
					// type again hit the throw above instead of recursing. The finally block
					// unmarks it even if the constructor throws.
					m_FormBeingCreated.Add(typeof(T), null);
					try
					{
						return (T)Activator.CreateInstance(typeof(T));
					}
					catch (TargetInvocationException ex) when (SetProjectError(ex) && ex.InnerException != null)
					{
						// The filter records the project error as a side effect and always passes
						// that part, so only a present InnerException decides. Its message is
						// surfaced in a new InvalidOperationException.
						string resourceString = Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
						throw new InvalidOperationException(resourceString, ex.InnerException);
					}
					finally
					{
						m_FormBeingCreated.Remove(typeof(T));
					}
				}
				return Instance;
			}

			[DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance)
				where T : Form
			{
				((Form)instance).Dispose();
				// Clearing the caller's reference after Dispose lets the next request build a
				// fresh form.
				instance = default(T);
			}

			[DebuggerHidden]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public MyForms()
			{
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			internal new Type GetType()
			{
				return typeof(MyForms);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}
		}
		/// <summary>
		/// Same create-and-dispose pattern for SOAP client proxies, but without a recursion guard;
		/// disposal only clears the reference.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		internal sealed class MyWebServices
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			internal new Type GetType()
			{
				return typeof(MyWebServices);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public override string ToString()
			{
				return base.ToString();
			}

			[DebuggerHidden]
			private static T Create__Instance__<T>(T instance)
				where T : new()
			{
				if (instance == null)
				{
					return new T();
				}
				return instance;
			}

			[DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance)
			{
				instance = default(T);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerHidden]
			public MyWebServices()
			{
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerHidden]
		internal static MyWebServices WebServices
		{
			get
			{
				return m_MyWebServicesObjectProvider.GetInstance;
			}
		}
	}
}
