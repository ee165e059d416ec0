/*
 * Supplies per-thread holders for forms and web service proxies. Forms and WebServices each read
 * through a ThreadSafeObjectProvider, which keeps one lazily made instance per thread in a named
 * thread data slot. MyForms creates a form only when the passed reference is null, and it uses a
 * thread-static table to reject a form type that is already being built on the same thread. Its
 * dispose routine disposes the form and clears the reference. MyWebServices does the same without
 * the recursion guard or the disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;

#pragma warning disable 1591
namespace ipkg.My
{
	
	[Microsoft.VisualBasic.HideModuleName()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
	[Microsoft.VisualBasic.CompilerServices.StandardModule()]
	internal sealed class MyProject
	{
		
		/// <summary>
		/// Each thread gets its own MyForms object, so form references held through it are not
		/// shared across threads.
		/// </summary>
		internal static global::ipkg.My.MyProject.MyForms Forms
		{
			[System.Diagnostics.DebuggerHidden()]
			get
			{
				return global::ipkg.My.MyProject.m_MyFormsObjectProvider.GetInstance;
			}
		}
		
		internal static global::ipkg.My.MyProject.MyWebServices WebServices
		{
			[System.Diagnostics.DebuggerHidden()]
			get
			{
				return global::ipkg.My.MyProject.m_MyWebServicesObjectProvider.GetInstance;
			}
		}

		/// <summary>
		/// The attribute names Create__Instance__ and Dispose__Instance__ as the routines for
		/// members of type Form grouped under My.MyProject.Forms.
		/// </summary>
		[MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		internal sealed class MyForms
		{
			[System.Diagnostics.DebuggerHidden()]
			private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new()
			{
				// Always returns true; the exception filter below uses it so the project error is
				// recorded before the filter tests InnerException.
				bool SetProjectError(Exception exception)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
					return true;
				}

				if (Instance == null)
				{
					if (global::ipkg.My.MyProject.MyForms.m_FormBeingCreated != null)
					{
						// T already in the table means its construction is under way on this
						// thread, e.g. form A's constructor asking for A again; this throws
						// instead of recursing without end.
						if (global::ipkg.My.MyProject.MyForms.m_FormBeingCreated.ContainsKey(typeof(T)))
						{
							throw new InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
						}
					}
					else
					{
						// The field is thread-static, so each thread starts with null and gets its
						// own table here.
						global::ipkg.My.MyProject.MyForms.m_FormBeingCreated = new global::System.Collections.Hashtable();
					}
					// The mark is set before constructing so that a nested request for T sees it.
					global::ipkg.My.MyProject.MyForms.m_FormBeingCreated.Add(typeof(T), null);
					try
					{
						return new T();
					}
					catch (global::System.Reflection.TargetInvocationException ex) when (SetProjectError(ex) && ex.InnerException != null)
					{
						// Reached only when the constructor failure carries an inner exception,
						// which is rethrown wrapped with its message; a failure without one
						// propagates as is.
						string str = Utils.GetResourceString("WinForms_SeeInnerException", new string[]
						{
							ex.InnerException.Message
						});
						throw new InvalidOperationException(str, ex.InnerException);
					}
					finally
					{
						// Removing the mark even on failure lets a later request for T construct
						// again.
						global::ipkg.My.MyProject.MyForms.m_FormBeingCreated.Remove(typeof(T));
					}
				}

				return Instance;
			}

			[System.Diagnostics.DebuggerHidden()]
			private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Forms.Form
			{
				// The caller's variable is set to null through ref, so a later Create__Instance__
				// call with it builds a new form.
				instance.Dispose();
				instance = default;
			}

			[ThreadStatic]
			private static global::System.Collections.Hashtable m_FormBeingCreated;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerHidden()]
			public MyForms()
			{
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			internal new Type GetType()
			{
				return typeof(global::ipkg.My.MyProject.MyForms);
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		internal sealed class MyWebServices
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerHidden()]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerHidden()]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerHidden()]
			internal new Type GetType()
			{
				return typeof(global::ipkg.My.MyProject.MyWebServices);
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerHidden()]
			public override string ToString()
			{
				return base.ToString();
			}

			[System.Diagnostics.DebuggerHidden()]
			private static T Create__Instance__<T>(T instance) where T : new()
			{
				if (instance == null)
				{
					return new T();
				}
				return instance;
			}

			[System.Diagnostics.DebuggerHidden()]
			private void Dispose__Instance__<T>(ref T instance)
			{
				// Only the reference is cleared; the proxy is not disposed.
				instance = default;
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerHidden()]
			public MyWebServices()
			{
			}
		}
		
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		internal sealed class ThreadSafeObjectProvider<T> where T : new()
		{
			[System.Runtime.CompilerServices.SpecialName()]
			private string __identity;
			internal T GetInstance
			{
				get
				{
					// The slot name is fixed on first use, and the new GUID gives each
					// provider its own slot.
					if (string.IsNullOrEmpty(this.__identity))
					{
						string identity = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.Microsoft.VisualBasic.CompilerServices.ProjectData", new object[]
						{
							Guid.NewGuid()
						});
						// If two threads race, only the first identity is stored and both then use
						// it.
						Interlocked.CompareExchange(ref this.__identity, identity, null);
					}
					// A named slot is shared by name across threads, but the data stored in it is
					// per thread.
					LocalDataStoreSlot namedDataSlot = Thread.GetNamedDataSlot(this.__identity);
					object objectValue = RuntimeHelpers.GetObjectValue(Thread.GetData(namedDataSlot));
					T genericParameter = Conversions.ToGenericParameter<T>(RuntimeHelpers.GetObjectValue(objectValue));
					// Null means this thread has no instance yet; one is made and stored so later
					// reads on this thread get the same object.
					if (genericParameter == null)
					{
						genericParameter = Activator.CreateInstance<T>();
						global::System.Threading.Thread.SetData(namedDataSlot, genericParameter);
					}
					return genericParameter;
				}
			}

			[System.Diagnostics.DebuggerHidden()]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public ThreadSafeObjectProvider()
			{
			}
		}
		
		private static global::ipkg.My.MyProject.ThreadSafeObjectProvider<global::ipkg.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::ipkg.My.MyProject.ThreadSafeObjectProvider<global::ipkg.My.MyProject.MyForms>();
		
		private static readonly global::ipkg.My.MyProject.ThreadSafeObjectProvider<global::ipkg.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::ipkg.My.MyProject.ThreadSafeObjectProvider<global::ipkg.My.MyProject.MyWebServices>();
	}
}
#pragma warning restore 1591
