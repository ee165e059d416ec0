/*
 * Wraps a window created by WL.Create in a component that exposes its geometry, colours, text,
 * visibility, focus, parent, painting and input events, and routes window messages through WnProc
 * into virtual On* methods that raise the registered handlers. Most members call a WL function
 * with m_hwn and pass the returned PAL_ERROR to MISC.HandleAr. When that call reports
 * ERROR_CANNOT_CALL_FROM_THIS_THREAD and AppDomain.CompatVersion.Major is 1, the member re-issues
 * itself through Invoke on the creating thread. Invoke and BeginInvoke put TASK objects in a
 * locked queue, which the owner thread drains either at once or when WM_EXECPENDINGTASK arrives
 * after WL.QueueTask. WM_DESTROY leads to _Free, which fails pending tasks with
 * ObjectDisposedException and releases the GCHandle that WL.Create received. Validation, scaling,
 * layout suspension and the child ControlCollection are built on the same per-handle queries.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms.Layout;

using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;


namespace System.Windows.Forms
{
    /// <summary>
    /// Base control type. Each instance owns one window handle created in its constructor and a
    /// GCHandle to itself. Handles returned by WL calls are turned back into Control objects
    /// through that GCHandle.
    /// </summary>
    public class Control : System.ComponentModel.Component, IBindableComponent
    {
        /// <summary>
        /// Zero until WL.Create succeeds, and set back to zero when WM_DESTROY is processed.
        /// _GetContainerAutoValidate treats a zero value as a destroyed control.
        /// </summary>
        internal IntPtr m_hwn; // handle window value
        /// <summary>
        /// Allocated before WL.Create so the window can carry a reference back to this object;
        /// _ControlFromGch turns such handles back into controls. It is freed in _Free, or at once
        /// if creation fails.
        /// </summary>
        internal GCHandle m_gch;
        /// <summary>
        /// Recorded only on successful creation; the Text setter compares it with WNT_TEXTBOX,
        /// WNT_NUMERICUPDOWN and WNT_DOMAINUPDOWN to decide whether it raises TextChanged itself.
        /// </summary>
        internal WNT m_wnt;                     // Type of window

        /// <summary>
        /// The delegate handed to WL.Create. It holds _InternalWnProc, which forwards every message
        /// to the virtual WnProc.
        /// </summary>
        internal event WnProc m_wnproc;

        /// <summary>
        /// Compared with Thread.CurrentThread by InvokeRequired, InvokeHelper and EndInvoke, and by
        /// the focus lookups that ignore controls from other threads. It is assigned only in the
        /// success branch of _InitInstance.
        /// </summary>
        internal Thread m_thread;               // The thread we were created on

        /// <summary>
        /// The menu returned by the ContextMenu property. Attaching raises its m_cContextMenuRefs
        /// count and detaching lowers it, so one menu can be shared by several controls.
        /// </summary>
        internal ContextMenu m_mnucOwned;
        /// <summary>
        /// WnProc forwards MNT_FLOATINGCONTEXTMENUBAR notifications to this menu when it is set.
        /// </summary>
        internal ContextMenu m_mnucFloating;

        /// <summary>
        /// One pending Invoke or BeginInvoke call. It is also the IAsyncResult that BeginInvoke
        /// returns. m_nDone moves from 0 to 1 exactly through MarkDone, and the wait event is only
        /// created when someone asks for AsyncWaitHandle.
        /// </summary>
        internal class TASK : IAsyncResult
        {
            internal Thread m_threadOwner;      // The thread that owns the TASK
            internal Delegate m_delegateInvoke; // The method being invoked
            /// <summary>
            /// 0 while pending and 1 after MarkDone. It is written with Interlocked so the flag and
            /// the lazily created event stay consistent across threads.
            /// </summary>
            internal Int32 m_nDone;             // Task completed?
            internal bool m_fSynchronous;       // TRUE if this is a syncronous invoke
            internal object m_evtmr;            // Signaled when the task is done; use helper property to create if necessary!!!
            internal Control m_ctlCaller;       // For TASKs created with NULL delegate, this is the callers associated object
            internal Exception m_exInvoke;      // The exception thrown by the delegate.
            internal object[] m_rgobjArgs;      // Invoke argument.
            internal object m_objRet;           // Return value;

            /// <summary>
            /// m_threadOwner records the thread that calls Invoke or BeginInvoke, which is usually
            /// not the control's own thread.
            /// </summary>
            internal TASK(Delegate delegateInvoke, bool fSynchronous, Control ctlCaller, object[] rgobjArgs)
            {
                m_fSynchronous = fSynchronous;
                m_ctlCaller = ctlCaller;
                m_rgobjArgs = rgobjArgs;
                m_threadOwner = Thread.CurrentThread;
                m_delegateInvoke = delegateInvoke;
            }

            /// <summary>
            /// Sets the flag before signalling. AsyncWaitHandle re-checks the flag after it creates
            /// the event, so a waiter that creates the event just after this runs is still released
            /// instead of blocking forever.
            /// </summary>
            internal void MarkDone()
            {
                Interlocked.Exchange(ref m_nDone, 1);
                if (m_evtmr != null)
                    ((ManualResetEvent)m_evtmr).Set();
            }

            /// <summary>
            /// Runs the delegate at most once, guarded by m_nDone. An exception is unwrapped with
            /// GetBaseException, so a TargetInvocationException from the reflective path yields its
            /// inner exception. A synchronous task keeps the exception for InvokeHelper to rethrow
            /// on the calling thread. An asynchronous task rethrows it here on the owner thread,
            /// after the finally block has marked the task done.
            /// </summary>
            internal void Invoke()
            {
                if (m_nDone == 0)
                {
                    try
                    {
                        // Short circuit EventHandlers
                        if (m_delegateInvoke is EventHandler)
                        {
                            // For an EventHandler with no arguments, the sender is the control the
                            // task was queued on. Otherwise the first argument is the sender. The
                            // EventArgs passed is always EventArgs.Empty, and any further
                            // arguments are ignored.
                            if (m_rgobjArgs == null || m_rgobjArgs.Length < 1)
                                ((EventHandler)m_delegateInvoke)(m_ctlCaller, EventArgs.Empty);
                            else
                                ((EventHandler)m_delegateInvoke)(m_rgobjArgs[0], EventArgs.Empty);
                        }
                        else
                        {
                            // Other delegate types are called through their Invoke method by
                            // reflection. The result is kept for InvokeHelper or EndInvoke, and a
                            // null m_rgobjArgs fits a parameterless delegate.
                            m_objRet = m_delegateInvoke.GetType().GetMethod("Invoke").Invoke(m_delegateInvoke, m_rgobjArgs);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_exInvoke = ex.GetBaseException();
                        // Only BeginInvoke tasks rethrow. The exception then leaves _InvokeAll on
                        // the owner thread, and later tasks stay queued until _InvokeAll runs
                        // again.
                        if (!m_fSynchronous)
                            throw m_exInvoke;
                    }
                    finally
                    {
                        // Runs on success and on failure, so a thread blocked on the wait handle
                        // is always released.
                        MarkDone();
                    }
                }
            }

            /// <summary>
            /// BeginInvoke takes no state object, so this is always null.
            /// </summary>
            public object AsyncState
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Creates the ManualResetEvent lazily. If two threads race, CompareExchange lets
            /// exactly one event be installed, and the losing thread closes its own copy.
            /// </summary>
            public System.Threading.WaitHandle AsyncWaitHandle
            {
                get
                {
                    if (m_evtmr == null)
                    {
                        // Use a local in the interests of thread safety to close a small window.
                        ManualResetEvent evt = new ManualResetEvent(false);
                        // Installs evt only if the field is still null and returns the value that
                        // was there before; a non-null result means another thread won.
                        Object evtOld = Interlocked.CompareExchange(ref m_evtmr, evt, null);
                        if (evtOld != null)
                            evt.Close();
                    }

                    // If m_nDone == 1 then we need to ensure that we correctly Set() the event last.
                    if (1 == Interlocked.CompareExchange(ref m_nDone, 1, 1))
                        ((ManualResetEvent)m_evtmr).Set();

                    // InvokeHelper and EndInvoke close this handle after WaitOne returns.
                    return (ManualResetEvent)m_evtmr;
                }
            }

            /// <summary>
            /// True only for a finished task created by Invoke, not BeginInvoke, whichever thread
            /// actually ran it.
            /// </summary>
            public bool CompletedSynchronously
            {
                get
                {
                    if (m_nDone == 1 && m_fSynchronous)
                        return true;
                    return false;
                }
            }

            public bool IsCompleted
            {
                get
                {
                    return m_nDone == 1;
                }
            }
        }

        /// <summary>
        /// Created lazily in InvokeHelper under lock(this). After that, every enqueue, dequeue and
        /// drain locks on the queue object itself. It is still null if Invoke was never called,
        /// which _Free checks.
        /// </summary>
        internal Queue m_qutaskInvoke; // The controls list of outstanding Invoke's

        /// <summary>
        /// Created on first read of DataBindings and left null until then; OnBindingContextChanged
        /// skips it while it is null.
        /// </summary>
        internal ControlBindingsCollection m_dataBindings;
        /// <summary>
        /// A context set directly on this control. While it is null the BindingContext getter falls
        /// back to the parent's context.
        /// </summary>
        internal BindingContext m_bindingContext;
        /// <summary>
        /// Set in _Free. InvokeHelper checks it under the queue lock, and the Visible setter checks
        /// it before touching the window.
        /// </summary>
        internal bool m_fDisposed;
        /// <summary>
        /// Set when Dispose(true) starts and cleared again if WL.Destroy fails. WM_DESTROY reads it
        /// so that it does not start a second Dispose.
        /// </summary>
        internal bool m_fCalledDispose;
        /// <summary>
        /// Set by WM_DESTROY so that a later Dispose does not call WL.Destroy on a window that is
        /// already gone.
        /// </summary>
        internal bool m_fDestroyed;
        /// <summary>
        /// This control's own enabled flag. The Enabled getter ANDs it with every ancestor's value,
        /// so this field alone does not give the effective state.
        /// </summary>
        internal bool m_fEnabledReal;
        internal object m_objTag;
        internal string m_strName;
        /// <summary>
        /// Nesting depth of SuspendLayout calls. Only the change from 0 to 1 and the return to 0
        /// touch the window.
        /// </summary>
        internal int m_cLayoutSuspend;
        /// <summary>
        /// Whether the window was scrollable when layout was first suspended; ResumeLayout restores
        /// AutoScroll from it.
        /// </summary>
        internal bool m_fScrollableSav;
        /// <summary>
        /// Set on a button-down message and cleared after every button-up. A click is only raised
        /// when the press started on this control.
        /// </summary>
        internal bool m_fMousePressed;
        /// <summary>
        /// Set by Focus() and cleared by a button press. If focus is requested between press and
        /// release, the click fires only when this control actually holds focus.
        /// </summary>
        internal bool m_fFocusAttempt;
        /// <summary>
        /// While true, DoValidation does nothing for this control. DoValidation sets it, and
        /// WM_FOCUS (on gaining focus), OnLostFocus and _ValidateToThis clear it.
        /// </summary>
        internal bool m_fSkipValidation;
        /// <summary>
        /// The parts of the bounds that have changed and still need scaling. It starts as All, and
        /// InitScaling adds to it.
        /// </summary>
        internal BoundsSpecified m_bsRequiredScaling;
        /// <summary>
        /// Per-control re-entrancy counter. DoValidation raises it around the Validating and
        /// Validated handlers so that nested focus changes do not validate again.
        /// </summary>
        internal int m_cSuspendValidation;

        /// <summary>
        /// Computed once when the type is initialised. It is true only when
        /// AppDomain.CompatVersion.Major is 1, and that is the only mode in which members marshal
        /// themselves to the owner thread.
        /// </summary>
        static bool fAppCompat = _StaticInit();

        /// <summary>
        /// In compat version 1 it also registers this type in Component._ControlType.
        /// </summary>
        static bool _StaticInit()
        {
            if (AppDomain.CompatVersion.Major == 1)
                System.ComponentModel.Component._ControlType = typeof(Control);

            return AppDomain.CompatVersion.Major == 1;
        }

        /// <summary>
        /// Creates a WNT_BASE window with style 0.
        /// </summary>
        public Control()
            : this(WNT.WNT_BASE, 0)
        {
        }

        internal Control(WNT wnt)
            : this(wnt, 0)
        {
        }

        /// <summary>
        /// All constructors end here, so the window exists by the time any derived constructor body
        /// runs.
        /// </summary>
        internal Control(WNT wnt, uint dwStyle)
        {
            // Set up our site info
            _InitInstance(wnt, dwStyle);
        }

        /// <summary>
        /// Undoes what the ContextMenu setter did: it dissociates the menu from this window and
        /// drops one reference. The menu tree is destroyed only when no control still uses it.
        /// </summary>
        void _DetachContextMenu()
        {
            if (m_mnucOwned != null)
            {
                Microsoft.AGL.Forms.ML.DissociateContextMenu(m_hwn, m_mnucOwned.m_hmnu);
                // Don't destroy the menu just detach it
                m_mnucOwned.m_cContextMenuRefs--;
                // A count at zero or below means this was the last control holding the menu.
                if (m_mnucOwned.m_cContextMenuRefs <= 0)
                    m_mnucOwned._DestroyMenuTree();
                m_mnucOwned = null;
            }
        }

        /// <summary>
        /// Final cleanup after WM_DESTROY. m_fDisposed is set before the queue lock is taken, while
        /// InvokeHelper tests it inside that lock, so every task is either refused or drained here.
        /// Each drained task gets an ObjectDisposedException and is marked done, which wakes
        /// synchronous callers; they then rethrow it. The GCHandle is released last so the object
        /// stays reachable through the window until then.
        /// </summary>
        internal void _Free()
        {
            // Notify data bindings to clean up
            this.DataBindings.Clear();

            // Detach the context menu if one is attached
            _DetachContextMenu();

            // Mark as disposed!
            m_fDisposed = true;

            // Cleanup any remaining tasks
            if (m_qutaskInvoke != null)
            {
                lock (m_qutaskInvoke)
                {
                    foreach (TASK task in m_qutaskInvoke)
                    {
                        task.m_exInvoke = new ObjectDisposedException(null);
                        task.MarkDone();
                    }
                    m_qutaskInvoke.Clear();
                }
            }

            // next release the gcroot to this control so it can be finallized when all refs
            // go away
            m_gch.Free();
        }

        /// <summary>
        /// Returns null for an unallocated handle, and also when reading Target or casting it
        /// throws, so callers only need a null check.
        /// </summary>
        internal static Control
        _ControlFromGch(GCHandle gchControl)
        {
            try
            {
                return  gchControl.IsAllocated ? (Control)gchControl.Target : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Takes one task at a time under the lock and runs it outside the lock. A delegate can
        /// therefore call Invoke itself, which locks the same queue, without deadlocking. Tasks
        /// added while others run are picked up because the loop continues until it finds the queue
        /// empty.
        /// </summary>
        internal void
        _InvokeAll()
        {
            while (true)
            {
                TASK task;
                // Save off the delegate and invoke it
                lock (m_qutaskInvoke)
                {
                    if (m_qutaskInvoke.Count > 0)
                        task = (TASK)m_qutaskInvoke.Dequeue();
                    else
                        break; // from loop
                }
                task.Invoke();
            }
        }

        /// <summary>
        /// Registers the message callback and allocates the GCHandle first, because WL.Create
        /// receives both. On success it stores the handle, type and creating thread, raises
        /// OnHandleCreated and enables the control. On failure it frees the GCHandle. Both outcomes
        /// pass the error to MISC.HandleAr.
        /// </summary>
        internal void
        _InitInstance(WNT wnt, uint dwStyle)
        {
            // Starting with All means the first scale pass resizes and moves every part of a new
            // control.
            m_bsRequiredScaling = BoundsSpecified.All;

            m_wnproc += new WnProc(this._InternalWnProc);
            m_gch = GCHandle.Alloc(this);
            IntPtr l_hwn = IntPtr.Zero;
            PAL_ERROR error = WL.Create(wnt, dwStyle, m_wnproc, m_gch, out l_hwn);
            // Any value not below NO_ERROR counts as success here, as it does throughout this
            // class.
            if (PAL_ERROR.NO_ERROR <= error)
            {
                m_hwn = l_hwn;
                m_wnt = wnt;
                // if the control blows up later, we need to know the thread
                // that the control is running on.
                m_thread = Thread.CurrentThread;
                // Called during base construction, so an override in a derived class runs before
                // that class's own constructor body.
                OnHandleCreated(EventArgs.Empty);
                m_fEnabledReal = true;
            }
            else
                m_gch.Free();

            MISC.HandleAr(error);
        }

        /// <summary>
        /// Indirection that keeps overrides of the virtual WnProc in effect for the delegate
        /// WL.Create received.
        /// </summary>
        internal PAL_ERROR
        _InternalWnProc(WM wm, int wParam, int lParam)
        {
            return WnProc(wm, wParam, lParam);
        }

        /// <summary>
        /// Empty hook. The Visible setter calls it before the WL call when the compat major version
        /// is above 1, and after the WL call when it is 1.
        /// </summary>
        internal virtual void _SetVisibleNotify(bool fVis)
        {
        }

        /// <summary>
        /// Common path for Invoke and BeginInvoke. It queues a TASK, then either drains the queue
        /// at once (synchronous call on the owner thread) or asks WL.QueueTask to post work to the
        /// owner thread. A synchronous call blocks on the task's event and then returns its result
        /// or rethrows its exception. An asynchronous call returns the TASK itself.
        /// </summary>
        internal object
        InvokeHelper(Delegate method, bool fSynchronous, object[] rgobjArgs)
        {
            TASK task;

            // Go ahead and create the task queue now (we'll need it below).
            lock (this)
            {
                // Double-creation is prevented by lock(this). The queue object is then used as the
                // lock for all later access.
                if (m_qutaskInvoke == null)
                    m_qutaskInvoke = new Queue();
            }

            // The disposed check and the enqueue happen under the same lock that _Free uses for
            // its drain, so no task can be added after the drain and be left waiting forever.
            lock (m_qutaskInvoke)
            {
                // Make sure we are not already disposed, since we may be running on another thread now.
                if (m_fDisposed)
                    throw new ObjectDisposedException(null);
                task = new TASK(method, fSynchronous, this, rgobjArgs);
                m_qutaskInvoke.Enqueue(task);
            }

            // If we're on the app thread, just go ahead and call it here.
            if (fSynchronous && Thread.CurrentThread == m_thread)
                _InvokeAll();
            else
            {
                // Taken by cross-thread calls and by every BeginInvoke, even one made on the owner
                // thread, so asynchronous work always runs later from the message path.
                WL.QueueTask(m_hwn);

                if (fSynchronous)
                {
                    // Now wait until the task has completed on another thread.
                    WaitHandle m_waitHandle = task.AsyncWaitHandle;
                    // Blocks until the owner thread runs the task, or _Free marks it done with an
                    // ObjectDisposedException.
                    m_waitHandle.WaitOne();
                    m_waitHandle.Close();
                }
            }

            // Return the result from the remote thread
            object objRet;
            // A synchronous call rethrows the delegate's unwrapped exception on the calling
            // thread. BeginInvoke gets the TASK back, for use with EndInvoke.
            if (fSynchronous)
            {
                if (task.m_exInvoke != null)
                    throw task.m_exInvoke;  // The method threw an exception...
                objRet = task.m_objRet;
            }
            else
            {
                objRet = task;
            }

            return objRet;
        }

        /// <summary>
        /// True whenever the current thread is not the one that created the window.
        /// </summary>
        public
        virtual
        bool InvokeRequired
        {
            get
            {
                return !(m_thread == Thread.CurrentThread);
            }
        }

        /// <summary>
        /// Gate used by the retry-through-Invoke branches. In any compat version other than 1 it is
        /// false, so a wrong-thread error goes straight to MISC.HandleAr.
        /// </summary>
        internal
        bool CoercionInvokeRequired
        {
            get
            {
                return fAppCompat && InvokeRequired;
            }
        }

        /// <summary>
        /// Passes IntPtr.Zero instead of a control handle and converts the returned PT into a
        /// Point.
        /// </summary>
        public
        static
        Point MousePosition
        {
            get
            {
                PAL_ERROR err = WL.GetCursorPos(IntPtr.Zero, out PT point);
                MISC.HandleAr(err);
                return new Point(point.m_x, point.m_y);
            }
        }

        /// <summary>
        /// Reads the button state as Keys flags and maps only LButton and RButton. Other buttons
        /// are never reported, so the result is None, Left, Right or Left|Right.
        /// </summary>
        public
        static
        MouseButtons MouseButtons
        {
            get
            {
                MouseButtons buttons = MouseButtons.None;

                WLMISC.GetMouseButtonState(out Keys mouseButtons);

                if ((mouseButtons & Keys.LButton) != 0)
                    buttons |= MouseButtons.Left;
                if ((mouseButtons & Keys.RButton) != 0)
                    buttons |= MouseButtons.Right;

                return buttons;
            }
        }

        /// <summary>
        /// Current modifier keys. WM_KEYDOWN and WM_KEYUP OR them into the key code they report.
        /// </summary>
        internal
        static
        Keys Modifiers
        {
            get
            {
                WLMISC.GetModifierKeyState(out Keys modifiers);
                return modifiers;
            }
        }

        public
        bool IsDisposed
        {
            get
            {
                return m_fDisposed;
            }
        }

        public int Left
        {
            get
            {
                return Bounds.Left;
            }
            // Read-modify-write of Bounds. Passing BoundsSpecified.X means only X is marked for
            // later scaling. For example, bounds (10,20,100,30) with Left = 5 sends (5,20,100,30).
            set
            {
                Rectangle rect = Bounds;
                rect.X = value;
                this._SetBoundsCore(rect, BoundsSpecified.X);
            }
        }

        public int Top
        {
            get
            {
                return Bounds.Top;
            }
            set
            {
                Rectangle rect = Bounds;
                rect.Y = value;
                this._SetBoundsCore(rect, BoundsSpecified.Y);
            }
        }

        /// <summary>
        /// Derived from Bounds as X plus Width, so a control at X 10 that is 50 wide gives 60.
        /// There is no setter.
        /// </summary>
        public int Right
        {
            get
            {
                return Bounds.Right;
            }
        }

        public int Bottom
        {
            get
            {
                return Bounds.Bottom;
            }
        }

        public
        Point Location
        {
            get
            {
                return new Point(this.Left, this.Top);
            }
            // Changes X and Y together and marks only the location for scaling.
            set
            {
                Rectangle rect = Bounds;
                rect.Location = value;
                this._SetBoundsCore(rect, BoundsSpecified.Location);
            }
        }

        /// <summary>
        /// Reads the window rectangle. When it is called from another thread in compat version 1,
        /// the call goes through Invoke; the arguments name this same get_Bounds accessor, with
        /// public instance binding flags and no arguments.
        /// </summary>
        public
        Rectangle Bounds
        {
            get
            {
                PAL_ERROR error   = WL.GetPos(m_hwn, out RC rc);
                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (Rectangle)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Bounds",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return RC.RectangleFromRc(rc);
            }
            // Sets all four values and marks the whole bounds for scaling.
            set
            {
                this._SetBoundsCore(value, BoundsSpecified.All);
            }
        }

        /// <summary>
        /// Shared by every geometry setter. The bsSpecified flags go both to WL.SetPos and to
        /// InitScaling. A wrong-thread call in compat version 1 re-issues this same method by name
        /// through Invoke, passing the rectangle and flags as arguments, and returns at once.
        /// Otherwise the flags are added to RequiredScaling before MISC.HandleAr sees the error.
        /// </summary>
        internal
        void _SetBoundsCore(Rectangle rect, BoundsSpecified bsSpecified)
        {
            PAL_ERROR error;
            RC pos = RC.FromRect(rect);

            error = WL.SetPos(m_hwn, ref pos, bsSpecified);

            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "_SetBoundsCore",
                        BindingFlags.NonPublic | BindingFlags.Instance,
                        new object[] {
                            rect,
                            bsSpecified
                        }
                    }
                );

                return;
            }
            else
            {
                InitScaling(bsSpecified);
            }

            MISC.HandleAr(error);
        }

        /// <summary>
        /// Both accessors go through the virtual _ClientSize, so derived types can change what
        /// client size means without overriding this public property.
        /// </summary>
        public
        Size ClientSize
        {
            get
            {
                return _ClientSize;
            }

            set
            {
                _ClientSize = value;
            }
        }

        internal
        virtual
        Size _ClientSize
        {
            get
            {
                // Only the width and height of the returned client rectangle are used; its
                // position is discarded.
                PAL_ERROR error = WL.GetClientArea(m_hwn, out RC rc);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (Size)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get__ClientSize",
                            BindingFlags.NonPublic | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return new Size(rc.Width, rc.Height);
            }

            set
            {
                PAL_ERROR error;
                // The requested client area always starts at 0,0. Only Width and Height come from
                // the value.
                RC rc = RC.FromXYWH(0, 0, value.Width, value.Height);

                error = WL.SetClientArea(m_hwn, ref rc);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "set__ClientSize",
                            BindingFlags.NonPublic | BindingFlags.Instance,
                            new object[] {
                                value,
                            }
                        }
                    );
                    return;
                }
                else
                {
                    // A client size change is tracked as a Size change for later scaling.
                    this.InitScaling(BoundsSpecified.Size);
                    MISC.HandleAr(error);
                }
            }
        }

        internal
        BoundsSpecified RequiredScaling
        {
            get
            {
                return m_bsRequiredScaling;
            }
            set
            {
                // Masking with All drops any flag outside the four bounds bits before it is
                // stored.
                m_bsRequiredScaling = value & BoundsSpecified.All;
            }
        }

        public
        Rectangle ClientRectangle
        {
            // Always anchored at 0,0, so a 100 by 40 client area gives the rectangle (0,0,100,40).
            get
            {
                Size clientArea = this.ClientSize;

                return new Rectangle(0, 0, clientArea.Width, clientArea.Height);
            }
        }

        public
        Size Size
        {
            get
            {
                Rectangle bounds = Bounds;

                return new Size(bounds.Width, bounds.Height);
            }
            // Reads the current bounds so X and Y stay unchanged, and marks only Size for scaling.
            set
            {
                Rectangle rect = this.Bounds;

                rect.Width = value.Width;
                rect.Height = value.Height;
                this._SetBoundsCore(rect, BoundsSpecified.Size);
            }
        }

        public int Width
        {
            get
            {
                return Bounds.Width;
            }
            set
            {
                Rectangle rect = Bounds;
                rect.Width = value;
                this._SetBoundsCore(rect, BoundsSpecified.Width);
            }
        }

        public int Height
        {
            get
            {
                return Bounds.Height;
            }
            set
            {
                Rectangle rect = Bounds;
                rect.Height = value;
                this._SetBoundsCore(rect, BoundsSpecified.Height);
            }
        }

        /// <summary>
        /// Colour round trip through WL. The getter converts the CLR result with ToColor; the
        /// setter passes the Color by reference. Both marshal themselves through Invoke on the
        /// wrong-thread error in compat version 1.
        /// </summary>
        public
        virtual
        Color BackColor
        {
            get
            {
                PAL_ERROR error   = WL.GetBackClr(m_hwn, out CLR clr);
                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (Color)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_BackColor",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return clr.ToColor();
            }
            set
            {
                PAL_ERROR error = WL.SetBackClr(m_hwn, ref value);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "set_BackColor",
                            BindingFlags.Public | BindingFlags.Instance,
                            new object[] {
                                value,
                            }
                        }
                    );
                    return;
                }
                else
                {
                    MISC.HandleAr(error);
                }
            }
        }

        /// <summary>
        /// Same pattern as BackColor, using the foreground colour calls.
        /// </summary>
        public
        virtual
        Color ForeColor
        {
            get
            {
                PAL_ERROR error = WL.GetForeClr(m_hwn, out CLR clr);


                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (Color)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_ForeColor",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return clr.ToColor();
            }
            set
            {
                PAL_ERROR error = WL.SetForeClr(m_hwn, ref value);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "set_ForeColor",
                            BindingFlags.Public | BindingFlags.Instance,
                            new object[] {
                                value,
                            }
                        }
                    );
                    return;
                }
                else
                {
                    MISC.HandleAr(error);
                }
            }
        }

        /// <summary>
        /// After the window is re-parented, the effective enabled state may differ because Enabled
        /// ANDs with the new parent, so it is synced first. ParentChanged is then raised. A control
        /// without its own binding context inherits one from the parent, so it is told the context
        /// changed.
        /// </summary>
        internal
        virtual
        void _SetParent(Control ctlParent)
        {
            PAL_ERROR error = WL.SetParent(m_hwn, ctlParent == null ? IntPtr.Zero : ctlParent.m_hwn);

            MISC.HandleAr(error);

            this._SyncEnabled();
            OnParentChanged(EventArgs.Empty);
            if (m_bindingContext == null)
                OnBindingContextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// ScaleChildControls reads this. Derived types can return false so that Scale stops at
        /// this control.
        /// </summary>
        protected
        virtual
        bool ScaleChildren
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Scales only the parts named in specified and rounds each result. Position is left alone
        /// for a Form that has no parent. For example, bounds (10,20,100,50) with factor 1.5 by 2
        /// and All give (15,40,150,100); with only Size specified they give (10,20,150,100).
        /// </summary>
        protected
        virtual
        Rectangle GetScaledBounds(Rectangle bounds, SizeF factor, BoundsSpecified specified)
        {
            float factorWidth = factor.Width;
            float factorHeight = factor.Height;

            int x = bounds.X;
            int y = bounds.Y;

            if (!(this is Form) || Parent != null)
            {
                if ((specified & BoundsSpecified.X) != 0)
                    x = (int)Math.Round((bounds.X * factorWidth));
                if ((specified & BoundsSpecified.Y) != 0)
                    y = (int)Math.Round((bounds.Y * factorHeight));
            }

            int width = bounds.Width;
            int height = bounds.Height;

            if ((specified & BoundsSpecified.Width) != 0)
                width = (int)Math.Round((width * factorWidth));
            if ((specified & BoundsSpecified.Height) != 0)
                height = (int)Math.Round((height * factorHeight));

            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// ORs new parts into the pending set; nothing here clears bits. They are cleared when
        /// ScaleControl runs.
        /// </summary>
        private
        void InitScaling(BoundsSpecified specified)
        {
            m_bsRequiredScaling |= specified;
        }

        /// <summary>
        /// Re-binds every data binding against the context now in effect (which may be inherited),
        /// then recurses into each child. Children with their own context are visited as well.
        /// </summary>
        protected
        virtual
        void OnBindingContextChanged(EventArgs e)
        {
            if (m_dataBindings != null)
            {
                BindingContext bindingContext = this.BindingContext;

                for (int i = 0; i < m_dataBindings.Count; i++)
                {
                    // update all data bindings with new BindingContext
                    BindingContext.UpdateBinding(bindingContext, m_dataBindings[i]);
                }
            }

            // Also notify children
            ControlCollection ctlcol = this.Controls;
            for (int i = 0; i < ctlcol.Count; i++)
            {
                ctlcol[i].OnBindingContextChanged(e);
            }
        }

        /// <summary>
        /// The parent comes back from WL as a GCHandle and is converted through _ControlFromGch. A
        /// top-level window or an unallocated handle therefore gives null.
        /// </summary>
        public
        Control Parent
        {
            get
            {
                PAL_ERROR error   = WL.GetParent(m_hwn, out GCHandle gchControl);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (Control)Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Parent",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return _ControlFromGch(gchControl);
            }
            // Compares first, so assigning the current parent does not re-parent the window or
            // raise ParentChanged again.
            set
            {
                if (Parent != value)
                    _SetParent(value);
            }
        }

        /// <summary>
        /// Asks WL.GetAncestor and maps the result back to a Control; there is no cross-thread
        /// retry here.
        /// </summary>
        public
        Control TopLevelControl
        {
            get
            {
                PAL_ERROR error = WL.GetAncestor(m_hwn, out GCHandle gchControl);
                MISC.HandleAr(error);


                return _ControlFromGch(gchControl);
            }
        }


        public
        virtual
        string Text
        {
            // Two calls to WL.GetText: the first, with a null buffer, fills len; the second copies
            // that many characters into the array. The whole array becomes the string. On any
            // failure rValue stays null and the error goes to MISC.HandleAr.
            get
            {
                PAL_ERROR error;
                Int32 len;
                string rValue = null;

                len = 0;
                error = WL.GetText(m_hwn, null, ref len);

                if (PAL_ERROR.NO_ERROR <= error)
                {
                    char[] text = new char[len];
                    error = WL.GetText(m_hwn, text, ref len);

                    if (PAL_ERROR.NO_ERROR <= error)
                        rValue = new string(text);
                }
                else if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (string)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Text",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }

                MISC.HandleAr(error);
                return rValue;
            }
            set
            {
                PAL_ERROR error;
                // Reads the current text first and compares, so setting an equal value makes no WL
                // call and raises no TextChanged.
                string oldText = Text;

                if (oldText != value)
                {
                    // A null value is sent with length 0.
                    error = WL.SetText(m_hwn, value, (value == null ? 0 : value.Length));

                    if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                        CoercionInvokeRequired)
                    {
                        Invoke(
                            new MethodCallerHandler(MethodCaller.Call),
                            new object[] {
                                typeof(Control),
                                this,
                                "set_Text",
                                BindingFlags.Public | BindingFlags.Instance,
                                new object[] {
                                    value,
                                }
                            }
                        );
                        return;
                    }
                    else
                    {
                        MISC.HandleAr(error);
                        // TextChanged is raised here except for a single-line text box that has a
                        // parent; WnProc raises TextChanged when WM_TEXTBOX_TEXTCHANGED arrives.
                        // The cast to TextBoxBase is only evaluated when m_wnt is WNT_TEXTBOX,
                        // because of short-circuit evaluation.
                        if (m_wnt != WNT.WNT_TEXTBOX || ((TextBoxBase)this).Multiline || Parent == null)
                        {
                            // track numericUpdown and DomainUpDown down because the text changed event is raised in
                            // the specific decendent class not here.
                            if (m_wnt != WNT.WNT_NUMERICUPDOWN && m_wnt != WNT.WNT_DOMAINUPDOWN)
                                OnTextChanged(EventArgs.Empty);
                        }
                    }
                }
            }
        }

        public
        bool Visible
        {
            get
            {
                // The BOOL result is converted with MISC.FFromBool; the wrong-thread case re-reads
                // through Invoke.
                PAL_ERROR error = WL.GetVis(m_hwn, out BOOL vis);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (bool)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Visible",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return MISC.FFromBool(vis);
            }
            // _SetVisibleNotify runs before the window change in compat versions above 1 and after
            // it in version 1. After disposal the WL call is skipped, but the hook still runs.
            set
            {
                if (AppDomain.CompatVersion.Major > 1)
                    _SetVisibleNotify(value);

                if (!m_fDisposed)
                {
                    PAL_ERROR error = WL.SetVis(m_hwn, MISC.BoolFromF(value));

                    if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                        CoercionInvokeRequired)
                    {
                        Invoke(
                            new MethodCallerHandler(MethodCaller.Call),
                            new object[] {
                                typeof(Control),
                                this,
                                "set_Visible",
                                BindingFlags.Public | BindingFlags.Instance,
                                new object[] {
                                    value,
                                }
                            }
                        );
                        return;
                    }
                    else
                    {
                        MISC.HandleAr(error);
                    }
                }

                if (AppDomain.CompatVersion.Major == 1)
                    _SetVisibleNotify(value);
            }
        }

        /// <summary>
        /// Acts only when the effective Enabled differs from the window's own state. It then pushes
        /// the new state, raises EnabledChanged and recurses into each child, which repeats the
        /// same comparison for itself. A subtree that already matches is left untouched.
        /// </summary>
        internal
        void _SyncEnabled()
        {
            if (Enabled != _FEnabled())
            {
                PAL_ERROR error = WL.SetEnabled(m_hwn, MISC.BoolFromF(Enabled));
                MISC.HandleAr(error);

                OnEnabledChanged(EventArgs.Empty);

                foreach (Control ctl in Controls)
                {
                    ctl._SyncEnabled();
                }
            }
        }

        /// <summary>
        /// The enabled state held by the window itself, as opposed to the computed Enabled
        /// property.
        /// </summary>
        internal
        bool _FEnabled()
        {
            PAL_ERROR error = WL.GetEnabled(m_hwn, out BOOL enabled);
            MISC.HandleAr(error);

            return MISC.FFromBool(enabled);
        }

        public
        bool Enabled
        {
            // Walks up the parent chain recursively: a control with m_fEnabledReal true under a
            // disabled grandparent reports false.
            get
            {
                bool fEnabled = m_fEnabledReal;
                if (Parent != null)
                    fEnabled &= Parent.Enabled;
                return fEnabled;
            }
            // Unlike most setters, this one marshals before any WL call whenever
            // CoercionInvokeRequired is true, because _SyncEnabled touches both this control and
            // its children.
            set
            {
                if (CoercionInvokeRequired)
                {
                    Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "set_Enabled",
                            BindingFlags.Public | BindingFlags.Instance,
                            new object[] {
                                value,
                            }
                        }
                    );
                    return;
                }

                m_fEnabledReal = value;
                _SyncEnabled();
            }
        }

        public
        virtual
        bool Focused
        {
            get
            {
                // Only focusWindow is compared with m_hwn; the returned GCHandle is not used.
                // ERROR_FILE_NOT_FOUND is read as "nothing has focus" and yields false instead of
                // going to MISC.HandleAr.
                PAL_ERROR error = WL.GetFocus(m_hwn, out IntPtr focusWindow, out GCHandle gchControl);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (bool)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Focused",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else if (error == PAL_ERROR.ERROR_FILE_NOT_FOUND)
                {
                    return false;
                }
                else
                {
                    MISC.HandleAr(error);
                }
                return focusWindow == m_hwn;
            }
        }

        public
        bool Capture
        {
            get
            {
                // Same approach as Focused: ERROR_FILE_NOT_FOUND means no window holds capture, so
                // the result is false.
                PAL_ERROR error = WL.GetCapture(m_hwn, out IntPtr pwn);

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (bool)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Capture",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else if (error == PAL_ERROR.ERROR_FILE_NOT_FOUND)
                {
                    return false;
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return pwn == m_hwn;
            }
            // True captures to this window; false passes IntPtr.Zero. There is no cross-thread
            // retry here.
            set
            {
                PAL_ERROR error = WL.SetCapture(value ? m_hwn : IntPtr.Zero);
                MISC.HandleAr(error);
            }
        }

        public ControlCollection Controls
        {
            // Each read builds a new collection through the virtual CreateControlsInstance. The
            // collection itself queries WL on every access, so nothing is cached.
            get
            {
                return CreateControlsInstance();
            }
        }

        public
        virtual
        ContextMenu ContextMenu
        {
            get
            {
                return m_mnucOwned;
            }
            // The old menu is always detached, and so loses one reference, before the new one is
            // stored and gains one. A menu not yet parented builds its tree against this window
            // and returns without the AssociateContextMenu call; a menu already built elsewhere is
            // only associated. Assigning null just detaches.
            set
            {
                _DetachContextMenu();

                m_mnucOwned = value;
                if (m_mnucOwned != null)
                {
                    m_mnucOwned.m_cContextMenuRefs++;
                    if (!m_mnucOwned.m_fParented)   // Only the first time...
                    {
                        m_mnucOwned._CreateContextMenuTree(m_hwn);
                        return;
                    }
                    PAL_ERROR error = Microsoft.AGL.Forms.ML.AssociateContextMenu(m_hwn, m_mnucOwned.m_hmnu);
                    MISC.HandleAr(error);
                }
            }
        }

        public
        IntPtr Handle
        {
            // Reports the handle WL.GetHandle returns for this window, which is not necessarily
            // the m_hwn value used internally.
            get
            {
                PAL_ERROR error = WL.GetHandle(m_hwn, out IntPtr hwnd);
                MISC.HandleAr(error);

                return hwnd;
            }
        }

        /// <summary>
        /// Dispatches one message to the matching On* method. The result starts at 0, and most
        /// handled cases set ERROR_SUCCESS_NO_PROCESS. Unknown messages return 0. Overrides are
        /// expected to call this base method for messages they do not handle.
        /// </summary>
        internal
        virtual
        PAL_ERROR WnProc(WM wm, int wParam, int lParam)
        {
            PAL_ERROR error = (PAL_ERROR)0;

            switch (wm)
            {
                // m_fDestroyed is set first, so the Dispose below sees it and skips WL.Destroy.
                // The handle is zeroed before _Free runs, and the Form menu and ToolBar buttons
                // are released before the final cleanup.
                case WM.WM_DESTROY:
                {
                    // HACK: ClearHWND from control.
                    m_fDestroyed = true;

                    // so... the destroy happens when the UI Thread is about
                    // to die...
                    if (!m_fCalledDispose && AppDomain.CompatVersion.Major > 1)
                        {
                        // Runs only when Dispose was not already under way and the compat major
                        // version is above 1.
                        Dispose();
                    }

                    m_hwn = IntPtr.Zero;

                    // clear out Menu
                    if (this is Form)
                        ((Form)this).Menu = null;

                    if (this is ToolBar)
                        ((ToolBar)this)._FreeButtons();

                    _Free();
                }
                break;

                case WM.WM_MENU_NOTIFYCLICKED:
                case WM.WM_MENU_NOTIFYPOPUP:
                    {
                        // lParam carries the kind of menu that sent the notification, which
                        // selects the owned or the floating menu.
                        switch ((MNT)lParam)
                        {
                            case MNT.MNT_CONTEXTMENUBAR:
                            case MNT.MNT_SUBMENUENTRY:
                                if (m_mnucOwned != null)
                                    error = m_mnucOwned.ProcessMnuProc(this, wm, wParam, lParam);
                                break;
                            case MNT.MNT_FLOATINGCONTEXTMENUBAR:
                                if (m_mnucFloating != null)
                                    error = m_mnucFloating.ProcessMnuProc(this, wm, wParam, lParam);
                                break;
                        }

                        break;
                    }

                case WM.WM_PAINT:
                    {
                        IntPtr hdc;

                        RC rc;

                        // On success a Graphics is wrapped around the returned device context,
                        // with the update rectangle as the clip rectangle.
                        error = WL.BeginPaint(m_hwn, out hdc, out rc);

                        if (PAL_ERROR.NO_ERROR <= error)
                        {
                            Graphics graphics = Graphics.FromHdc(hdc);
                            PaintEventArgs args = new PaintEventArgs(graphics, RC.RectangleFromRc(rc));

                            try
                            {
                                OnPaint(args);
                            }
                            finally
                            {
                                // Runs even if OnPaint throws, so the Graphics is disposed and
                                // WL.EndPaint is always paired with the successful WL.BeginPaint.
                                graphics.Dispose();
                                WL.EndPaint(m_hwn, hdc);
                            }
                        }


                        // Overwrites any BeginPaint error, so the message is reported as handled
                        // either way.
                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                    break;

                case WM.WM_PAINTBACKGROUND:
                    {
                        // wParam carries the device context. The event arguments use
                        // Rectangle.Empty as the clip rectangle, so OnPaintBackground fills the
                        // whole client area.
                        Graphics graphics = Graphics.FromHdc(new IntPtr(wParam));
                        PaintEventArgs args = new PaintEventArgs(graphics, Rectangle.Empty);

                        try
                        {
                            OnPaintBackground(args);
                        }
                        finally
                        {
                            graphics.Dispose();
                        }

                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                        break;

                case WM.WM_LMOUSEDOWN:
                case WM.WM_RMOUSEDOWN:
                    {
                        // Starts a press/release pair and forgets any earlier Focus() request, so
                        // a later request can be told apart.
                        m_fMousePressed = true;
                        m_fFocusAttempt = false;
                        // wParam and lParam are the x and y coordinates. The button value is
                        // chosen by whether the message is the left-button one, and clicks is 1
                        // and delta 0.
                        MouseEventArgs e = new MouseEventArgs((MouseButtons)((wm == WM.WM_LMOUSEDOWN) ? 0x00100000 : 0x00200000), 1, wParam, lParam, 0);
                        OnMouseDown(e);
                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                    break;

                case WM.WM_LMOUSEUP:
                case WM.WM_LMOUSEUPDBLCLK:
                case WM.WM_RMOUSEUP:
                case WM.WM_RMOUSEUPDBLCLK:
                    {
                        // Rectangle.Contains excludes the right and bottom edges, so on a 100 by
                        // 20 client area a release at (100,5) raises no click while (99,5) does.
                        if (ClientRectangle.Contains(wParam, lParam))
                        {
                            if (m_fMousePressed)
                            {
                                // If Focus() was called during the press, as a MouseDown handler
                                // might do, the click counts only when this control ended up
                                // focused.
                                if (!m_fFocusAttempt || Focused)
                                {
                                    // A plain up message raises Click; a double-click up message
                                    // raises DoubleClick instead.
                                    if (wm == WM.WM_LMOUSEUP || wm == WM.WM_RMOUSEUP)
                                        OnClick(EventArgs.Empty);
                                    else
                                        OnDoubleClick(EventArgs.Empty);
                                }
                            }
                        }

                        // MouseUp is raised for every release, inside or outside the client area,
                        // and the press flag is cleared only after the handlers have run.
                        MouseEventArgs e = new MouseEventArgs((MouseButtons)((wm == WM.WM_LMOUSEUP || wm == WM.WM_LMOUSEUPDBLCLK) ? 0x00100000 : 0x00200000), 1, wParam, lParam, 0);
                        OnMouseUp(e);
                        m_fMousePressed = false;
                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                    break;

                case WM.WM_MOUSEMOVE:
                    {
                        // Button state is read from the static MouseButtons property at the time
                        // of the move rather than from the message.
                        MouseEventArgs e = new MouseEventArgs(MouseButtons, 1, wParam, lParam, 0);
                        OnMouseMove(e);
                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                    break;

                case WM.WM_ENABLE:
                    error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    break;

                case WM.WM_SIZE:
                    // Every WM_SIZE raises Resize with a new EventArgs.
                    OnResize(new EventArgs());
                    error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    break;

                case WM.WM_TEXTBOX_TEXTCHANGED:
                    OnTextChanged(EventArgs.Empty);
                    error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    break;

                case WM.WM_KEYDOWN:
                    {
                        // wParam is the key code; the current modifier flags are ORed in, so the
                        // handler sees a combined Keys value.
                        KeyEventArgs e = new KeyEventArgs((Keys)wParam|Control.Modifiers);
                        OnKeyDown(e);
                        // A Handled flag only consumes the message in compat versions above 1. In
                        // version 1 the message is always returned as unprocessed.
                        if (e.Handled && AppDomain.CompatVersion.Major > 1)
                        {
                            error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                        }
                    }
                    break;

                case WM.WM_KEYUP:
                    {
                        KeyEventArgs e = new KeyEventArgs((Keys)wParam | Control.Modifiers);
                        OnKeyUp(e);
                        if (e.Handled && AppDomain.CompatVersion.Major > 1)
                        {
                            error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                        }
                    }
                    break;

                case WM.WM_KEYCHAR:
                    {
                        // wParam is the character code. Consumption is decided by the m_fHandled
                        // field of the event arguments, with no version check.
                        KeyPressEventArgs e = new KeyPressEventArgs((char)(wParam));
                        OnKeyPress(e);
                        if (e.m_fHandled)
                            error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                    break;

                case WM.WM_FOCUS:
                    {
                        // HACK: Set Focus and lose focus seem to behave differently here...
                        if (wParam != 0)
                        {
                            // Clearing the skip flag on gaining focus means the next loss of focus
                            // validates again.
                            m_fSkipValidation = false;
                            OnGotFocus(EventArgs.Empty);
                        }
                        else
                        {
                            OnLostFocus(EventArgs.Empty);
                        }
                    }
                    break;

                case WM.WM_EXECPENDINGTASK:
                    {
                        // The owner-thread side of WL.QueueTask: every queued Invoke and
                        // BeginInvoke task runs here.
                        _InvokeAll();
                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    }
                    break;

                case WM.WM_HELP:
                    {
                        // Always reports the point (0,0).
                        OnHelpRequested(new HelpEventArgs(new Point(0, 0)));
                    }
                    break;

                // Returns handled only when _ValidateToThis says the focused control's validation
                // was cancelled and it keeps focus.
                case WM.WM_VALIDATETOTHIS:
                    // Go find the control with focus and if its whithin our
                    // control hierarchy do some magic...
                    if (_ValidateToThis())
                        error = PAL_ERROR.ERROR_SUCCESS_NO_PROCESS;
                    break;

                case WM.WM_HANDLECREATED:
                    {
                        // HACK: Ensure increment of ApplicationThreadContext to correctly mimic .Net.

                        // HACK: It shoudl be sufficent to increment in Only Form and ToolBar.
                        try
                        {
                            OnHandleCreated(EventArgs.Empty);
                        }
                        finally
                        {
                            // In finally, so the count rises even when a HandleCreated handler
                            // throws. While it is nonzero, DoValidation does nothing on this
                            // thread.
                            ApplicationThreadContext.Context.m_cSuspendValidation++;
                        }
                    }
                    break;

                case WM.WM_HANDLEDESTROYED:
                    {
                        // HACK: Ensure decrement of ApplicationThreadContext to correctly mimic .Net.
                        if (wParam != 1)
                        {
                            ApplicationThreadContext.Context.m_cSuspendValidation--;
                        }

                        OnHandleDestroyed(EventArgs.Empty);
                    }
                    break;
                case WM.WM_RADIOBUTTON_NOTIFYVALUECHANGED:
                    break;
                case WM.WM_CHECKBOX_NOTIFYVALUECHANGED:
                    break;
            }

            return error;
        }

        /// <summary>
        /// Finds the focused control within this control's top-level window and, if it is a
        /// different control, validates it as if it were not losing focus. It returns true only
        /// when that validation is cancelled and the container's AutoValidate is
        /// EnablePreventFocusChange; that control's skip flag is then cleared so it validates again
        /// next time.
        /// </summary>
        bool _ValidateToThis()
        {
            bool cancel = false;
            Control ctl;
            Control ctlContainer = this.TopLevelControl;

            if (ctlContainer != null)
                ctl = ctlContainer._FindValidationControl();
            else
                ctl = null;

            if (ctl != null && ctl != this && ctl.DoValidation(false).Cancel &&
                ctl._GetContainerAutoValidate(AutoValidate.Disable) ==
                AutoValidate.EnablePreventFocusChange)
            {
                cancel = true;
                ctl.m_fSkipValidation = false;
            }

            return cancel;
        }

        /// <summary>
        /// Records the focus attempt before calling WL so the mouse-up logic can see it. The result
        /// is true only for exactly NO_ERROR; other non-negative codes go to MISC.HandleAr and
        /// return false.
        /// </summary>
        public
        bool Focus()
        {
            m_fFocusAttempt = true;
            PAL_ERROR error   = WL.SetFocus(m_hwn);
            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                return (bool)this.Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "Focus",
                        BindingFlags.Public | BindingFlags.Instance,
                        null
                    }
                );
            }
            else
            {
                MISC.HandleAr(error);
            }

            return error == PAL_ERROR.NO_ERROR;
        }

        /// <summary>
        /// The getter converts the returned text handle with Font.FromHtx. The setter sends m_htx,
        /// or IntPtr.Zero for null. Both retry through Invoke from the wrong thread in compat
        /// version 1.
        /// </summary>
        public virtual Font Font
        {
            get
            {
                PAL_ERROR error   = WL.GetFont(m_hwn, out IntPtr htx);
                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    return (Font)this.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "get_Font",
                            BindingFlags.Public | BindingFlags.Instance,
                            null
                        }
                    );
                }
                else
                {
                    MISC.HandleAr(error);
                }

                return Font.FromHtx(htx);
            }
            set
            {
                PAL_ERROR error = WL.SetFont(m_hwn, (value != null ? value.m_htx : IntPtr.Zero));

                if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                    CoercionInvokeRequired)
                {
                    Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(Control),
                            this,
                            "set_Font",
                            BindingFlags.Public | BindingFlags.Instance,
                            new object[] {
                                value,
                            }
                        }
                    );
                    return;
                }
                else
                {
                    MISC.HandleAr(error);
                }
            }
        }

        /// <summary>
        /// Show and Hide both go through the Visible setter, so they share its disposal check, hook
        /// ordering and marshalling.
        /// </summary>
        public void Show()
        {
            this.Visible = true;
        }

        public void Hide()
        {
            this.Visible = false;
        }

        public void Invalidate()
        {
            // Passing null asks WL to invalidate without a rectangle.
            PAL_ERROR error = WL.Invalidate(m_hwn, null);
            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                // Uses MethodCaller.Call2 with an empty type array, because the name Invalidate is
                // overloaded and the parameterless one must be chosen by signature.
                this.Invoke(
                    new MethodCallerHandler2(MethodCaller.Call2),
                    new object[] {
                        typeof(Control),
                        this,
                        "Invalidate",
                        new System.Type[] {},
                        null
                    }
                );
                return;
            }
            else if (error != PAL_ERROR.ERROR_FILE_NOT_FOUND)
            {
                MISC.HandleAr(error);
            }
        }

        public void Invalidate(Drawing.Rectangle rectangle)
        {
            RC rc = RC.FromRect(rectangle);

            PAL_ERROR error = WL.Invalidate(m_hwn, ref rc);

            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                // The type array holds Rectangle, which selects this overload, and the rectangle
                // itself is passed as the argument.
                this.Invoke(
                    new MethodCallerHandler2(MethodCaller.Call2),
                    new object[] {
                        typeof(Control),
                        this,
                        "Invalidate",
                        new System.Type[] {
                            typeof(System.Drawing.Rectangle),
                        },
                        new object[] {
                            rectangle,
                        }
                    }
                );
                return;
            }
            else if (error != PAL_ERROR.ERROR_FILE_NOT_FOUND)
            {
                MISC.HandleAr(error);
            }
        }

        /// <summary>
        /// Invalidate must come first so that Update has a region to repaint.
        /// </summary>
        public virtual void Refresh()
        {
            this.Invalidate();
            this.Update();
        }

        public void Update()
        {
            PAL_ERROR error = WL.Update(m_hwn);

            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "Update",
                        BindingFlags.Public | BindingFlags.Instance,
                        null
                    }
                );
                return;
            }
            else if (error != PAL_ERROR.ERROR_FILE_NOT_FOUND)
            {
                MISC.HandleAr(error);
            }
        }

        /// <summary>
        /// Pair with _EndUpdate, which calls WL.Resume. There is no counting here, so nested calls
        /// are not balanced by this code.
        /// </summary>
        internal void _BeginUpdate()
        {
            PAL_ERROR error = WL.Suspend(m_hwn);
            MISC.HandleAr(error);
        }

        internal void _EndUpdate()
        {
            PAL_ERROR error = WL.Resume(m_hwn);
            MISC.HandleAr(error);
        }

        public void BringToFront()
        {
            // Sending behind IntPtr.Zero puts the window at the front of the order. SetChildIndex
            // uses the same convention for index 0.
            PAL_ERROR error = WL.SendBehind(m_hwn, IntPtr.Zero);

            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "BringToFront",
                        BindingFlags.Public | BindingFlags.Instance,
                        null
                    }
                );
                return;
            }
            else
            {
                MISC.HandleAr(error);
            }
        }

        public void SendToBack()
        {
            // Finds the last sibling and sends this window behind it, which moves it to the end of
            // the Controls order.
            PAL_ERROR error   = WL.GetWindow(m_hwn, AGL_GETWINDOW.LAST, out GCHandle gchLast);

            if (PAL_ERROR.NO_ERROR <= error)
            {
                error = WL.SendBehind(m_hwn, _ControlFromGch(gchLast).m_hwn);
            }
            else if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "SendToBack",
                        BindingFlags.Public | BindingFlags.Instance,
                        null
                    }
                );
                return;
            }

            MISC.HandleAr(error);
        }

        public
        Point PointToScreen(Point p)
        {
            // Converts through PT and back. A wrong-thread call retries with the original point as
            // its argument.
            PT point = new PT(p);

            PAL_ERROR error = WL.LocalToGlobal(m_hwn, ref point);
            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                return (Point)this.Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "PointToScreen",
                        BindingFlags.Public | BindingFlags.Instance,
                        new object[] {
                            p,
                        }
                    }
                );
            }
            else
            {
                MISC.HandleAr(error);
            }

            return PT.PointFromPt(point);
        }

        public Rectangle RectangleToScreen(Drawing.Rectangle r)
        {
            // Only the top-left corner is converted and the size is kept: (5,5,20,10) with the
            // control at screen (100,200) gives (105,205,20,10).
            Point screenPoint = PointToScreen(new Point(r.Left, r.Top));

            return new Rectangle(screenPoint.X, screenPoint.Y, r.Width, r.Height);
        }

        public Rectangle RectangleToClient(Drawing.Rectangle r)
        {
            // Same as RectangleToScreen in reverse, through PointToClient.
            Point screenPoint = PointToClient(new Point(r.Left, r.Top));

            return new Rectangle(screenPoint.X, screenPoint.Y, r.Width, r.Height);
        }

        public
        Point PointToClient(Point p)
        {
            PT point = new PT(p);

            PAL_ERROR error = WL.GlobalToLocal(m_hwn, ref point);

            if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                CoercionInvokeRequired)
            {
                return (Point)this.Invoke(
                    new MethodCallerHandler(MethodCaller.Call),
                    new object[] {
                        typeof(Control),
                        this,
                        "PointToClient",
                        BindingFlags.Public | BindingFlags.Instance,
                        new object[] {
                            p,
                        }
                    }
                );
            }
            else
            {
                MISC.HandleAr(error);
            }

            return PT.PointFromPt(point);
        }

        public Graphics CreateGraphics()
        {
            // The returned Graphics wraps a device context from WL.GetDraw; the caller is expected
            // to dispose it.
            PAL_ERROR error = WL.GetDraw(m_hwn, out var dc);
            MISC.HandleAr(error);

            return Graphics.FromHdc(dc);
        }

        /// <summary>
        /// The flag is set before WL.Destroy so that a WM_DESTROY handled meanwhile does not start
        /// another Dispose. It is reset when the destroy fails, so a later WM_DESTROY can still
        /// dispose. base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_fCalledDispose = true;
                if (!m_fDestroyed)
                {
                    PAL_ERROR error = WL.Destroy(m_hwn);
                    if (error < PAL_ERROR.NO_ERROR)
                        m_fCalledDispose = false;

                    MISC.HandleAr(error);
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Synchronous: blocks until the owner thread has run the delegate, then returns its result
        /// or rethrows its exception.
        /// </summary>
        public
        object Invoke(Delegate method)
        {
            return InvokeHelper(method, true, null);
        }

        public
        object Invoke(Delegate method, params object[] args)
        {
            return InvokeHelper(method, true, args);
        }

        /// <summary>
        /// Returns the queued TASK; pass it to EndInvoke on this same control.
        /// </summary>
        public
        IAsyncResult BeginInvoke(Delegate method)
        {
            return (IAsyncResult)InvokeHelper(method, false, null);
        }

        public
        IAsyncResult BeginInvoke(Delegate method, params object[] args)
        {
            return (IAsyncResult)InvokeHelper(method, false, args);
        }

        /// <summary>
        /// Rejects results that are not TASK objects or that belong to another control. If the task
        /// is unfinished on the owner thread it drains the queue, which runs this task and every
        /// task ahead of it; other threads block on the event. The delegate's return value comes
        /// from m_objRet.
        /// </summary>
        public
        object EndInvoke(IAsyncResult asyncResult)
        {
            TASK task = asyncResult as TASK;
            if (task == null || task.m_ctlCaller != this)
                throw new ArgumentException();

            if (!task.IsCompleted)
            {
                // Run the task if its on my thread.
                if (Thread.CurrentThread == m_thread)
                    _InvokeAll();
                else
                {
                    // Ok... now wait...
                    WaitHandle m_waitHandle = task.AsyncWaitHandle;
                    m_waitHandle.WaitOne();
                    m_waitHandle.Close();
                }
            }

            return task.m_objRet;
        }

        /// <summary>
        /// Walks up from ctl's parent, so ctl itself never counts: a control contains its children
        /// and deeper descendants but not itself, and null gives false.
        /// </summary>
        bool _Contains(Control ctl)
        {
            while (ctl != null)
            {
                ctl = ctl.Parent;

                if (ctl == null)
                    return false;

                if (ctl == this)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Starts from ctl only when it lies below this control and, when nested is false, is a
        /// direct child; otherwise it starts from this. tabStopOnly is inverted before the call,
        /// and the returned BOOL says whether a control was selected.
        /// </summary>
        public
        bool SelectNextControl(Control ctl, bool forward, bool tabStopOnly, bool nested, bool wrap)
        {
            if (!_Contains(ctl) || (!nested && ctl.Parent != this))
                ctl = this;

            PAL_ERROR error = WL.SelectNext(ctl.m_hwn,
                MISC.BoolFromF(forward),
                MISC.BoolFromF(!tabStopOnly),
                MISC.BoolFromF(nested),
                MISC.BoolFromF(wrap),
                m_hwn,
                out BOOL selected);

            MISC.HandleAr(error);

            return MISC.FFromBool(selected);
        }


        #region EventHandlers

        /// <summary>
        /// Every event below uses an explicit field with synchronized add and remove accessors,
        /// which lock the instance. The matching On* method raises the event after a null check.
        /// </summary>
        public event PaintEventHandler Paint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_paintHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_paintHandler -= value;
            }
        }
        PaintEventHandler m_paintHandler;

        public event MouseEventHandler MouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseDownHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseDownHandler -= value;
            }
        }
        MouseEventHandler m_mouseDownHandler;

        public event MouseEventHandler MouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseMoveHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseMoveHandler -= value;
            }
        }
        MouseEventHandler m_mouseMoveHandler;

        public event MouseEventHandler MouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_mouseUpHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_mouseUpHandler -= value;
            }
        }
        MouseEventHandler m_mouseUpHandler;

        public event KeyEventHandler KeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_keydownHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_keydownHandler -= value;
            }
        }
        KeyEventHandler m_keydownHandler;

        public event KeyEventHandler KeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_keyupHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_keyupHandler -= value;
            }
        }
        KeyEventHandler m_keyupHandler;

        public event KeyPressEventHandler KeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_keypressHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_keypressHandler -= value;
            }
        }
        KeyPressEventHandler m_keypressHandler;

        public event EventHandler Click
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_clickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_clickHandler -= value;
            }
        }
        EventHandler m_clickHandler;

        public event EventHandler DoubleClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_dblclickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_dblclickHandler -= value;
            }
        }
        EventHandler m_dblclickHandler;

        public event EventHandler Resize
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_resizeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_resizeHandler -= value;
            }
        }
        EventHandler m_resizeHandler;

        public event EventHandler ParentChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_parentChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_parentChangedHandler -= value;
            }
        }
        EventHandler m_parentChangedHandler;

        public event EventHandler EnabledChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_enabledChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_enabledChangedHandler -= value;
            }
        }
        EventHandler m_enabledChangedHandler;

        public event EventHandler TextChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_textChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_textChangedHandler -= value;
            }
        }
        EventHandler m_textChangedHandler;

        // GotFocus event.
        public event EventHandler GotFocus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_gotFocusHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_gotFocusHandler -= value;
            }
        }
        EventHandler m_gotFocusHandler;

        // LostFocus event
        public event EventHandler LostFocus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_lostFocusHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_lostFocusHandler -= value;
            }
        }
        EventHandler m_lostFocusHandler;

        public event CancelEventHandler Validating
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_validatingHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_validatingHandler -= value;
            }
        }
        CancelEventHandler m_validatingHandler;

        public event EventHandler Validated
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_validatedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_validatedHandler -= value;
            }
        }
        EventHandler m_validatedHandler;

        public event HelpEventHandler HelpRequested
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_onhelpHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_onhelpHandler -= value;
            }
        }
        HelpEventHandler m_onhelpHandler;

        public event EventHandler HandleCreated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_handlecreatedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_handlecreatedHandler -= value;
            }
        }
        EventHandler m_handlecreatedHandler;

        public event EventHandler HandleDestroyed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_handledestroyedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_handledestroyedHandler -= value;
            }
        }
        EventHandler m_handledestroyedHandler;

        #endregion

        /// <summary>
        /// Only raises Paint. WM_PAINT supplies a Graphics that is disposed as soon as this
        /// returns.
        /// </summary>
        protected virtual void OnPaint(PaintEventArgs e)
        {
            if (m_paintHandler != null)
                m_paintHandler(this, e);
        }

        /// <summary>
        /// Fills the whole client area with BackColor, whatever clip rectangle e carries, and
        /// disposes the brush afterwards.
        /// </summary>
        protected virtual void OnPaintBackground(PaintEventArgs e)
        {
            Size size = this.ClientSize;
            Rectangle clientrect = new Rectangle(0, 0, size.Width, size.Height);

            using (SolidBrush brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, clientrect);
        }

        protected virtual void OnMouseDown (MouseEventArgs e)
        {
            if (m_mouseDownHandler != null) m_mouseDownHandler(this, e);
        }

        protected virtual void OnMouseUp   (MouseEventArgs e)
        {
            if (m_mouseUpHandler != null) m_mouseUpHandler(this, e);
        }

        protected virtual void OnMouseMove (MouseEventArgs e)
        {
            if (m_mouseMoveHandler != null) m_mouseMoveHandler(this, e);
        }

        protected virtual void OnKeyDown(KeyEventArgs e)
        {
            if (m_keydownHandler != null)
                m_keydownHandler(this, e);
        }

        protected virtual void OnKeyPress(KeyPressEventArgs e)
        {
            if (m_keypressHandler != null)
                m_keypressHandler(this, e);
        }

        protected virtual void OnKeyUp(KeyEventArgs e)
        {
            if (m_keyupHandler != null)
                m_keyupHandler(this, e);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (m_clickHandler != null) m_clickHandler(this, e);
        }

        protected virtual void OnDoubleClick(EventArgs e)
        {
            if (m_dblclickHandler != null) m_dblclickHandler(this, e);
        }

        protected virtual void OnResize(EventArgs e)
        {
            if (m_resizeHandler != null) m_resizeHandler(this, e);
        }

        protected virtual void OnEnabledChanged(EventArgs e)
        {
            if (m_enabledChangedHandler != null) m_enabledChangedHandler(this, e);
        }

        protected virtual void OnTextChanged(EventArgs e)
        {
            if (m_textChangedHandler != null) m_textChangedHandler(this, e);
        }

        protected virtual void OnParentChanged(EventArgs e)
        {
            if (m_parentChangedHandler != null) m_parentChangedHandler(this, e);
        }

        protected virtual void OnGotFocus(EventArgs e)
        {
            if (m_gotFocusHandler != null)
                m_gotFocusHandler(this, e);
        }

        /// <summary>
        /// Raises LostFocus first, then validates as a lost-focus event, and clears the skip flag
        /// last so the next focus loss validates again.
        /// </summary>
        protected virtual void OnLostFocus(EventArgs e)
        {
            if (m_lostFocusHandler != null) m_lostFocusHandler(this, e);

            // Go object focus changed
            DoValidation(true);

            m_fSkipValidation = false;
        }

        /// <summary>
        /// Returns the AutoValidate of the nearest ContainerControl ancestor, or the given default
        /// when no ancestor is a container. A destroyed control, whose handle is zero, always gets
        /// EnableAllowFocusChange.
        /// </summary>
        internal
        AutoValidate _GetContainerAutoValidate(AutoValidate autovalid)
        {
            if (m_hwn != IntPtr.Zero)
            {
                Control parent = this.Parent;

                while (parent != null)
                {
                    if (parent is ContainerControl)
                    {
                        autovalid = ((ContainerControl)parent).AutoValidate;
                        break;
                    }
                    parent = parent.Parent;
                }
            }
            else
            {
                autovalid = AutoValidate.EnableAllowFocusChange;
            }

            return autovalid;
        }

        /// <summary>
        /// Marks the control that currently has focus, if it is another control on the same thread,
        /// so its next validation is skipped. This keeps focus from bouncing between two controls
        /// that both fail validation. ERROR_FILE_NOT_FOUND means nothing is focused.
        /// </summary>
        void
        _SkipFocusedValidation()
        {
            PAL_ERROR error;

            error = WL.GetFocus(m_hwn, out IntPtr focusWindow, out GCHandle gchControl);

            Control ctlFocus;
            if (error != PAL_ERROR.ERROR_FILE_NOT_FOUND)
            {
                MISC.HandleAr(error);
                ctlFocus = _ControlFromGch(gchControl);
            }
            else
            {
                ctlFocus = null;
            }

            if (ctlFocus != null && ctlFocus.m_thread == m_thread && this != ctlFocus)
                ctlFocus.m_fSkipValidation = true;
        }

        /// <summary>
        /// Raises Validating and, if it is not cancelled, Validated. It skips everything while this
        /// control or the thread's context has validation suspended, while the skip flag is set, or
        /// when the container's AutoValidate is Disable. It returns the CancelEventArgs so callers
        /// can read Cancel.
        /// </summary>
        internal
        CancelEventArgs DoValidation(bool fFromLostFocus)
        {
            CancelEventArgs cancel = new CancelEventArgs();

            if (m_cSuspendValidation == 0 && ApplicationThreadContext.Context.m_cSuspendValidation == 0)
            {
                if (!m_fSkipValidation)
                {
                    AutoValidate autovalid = this._GetContainerAutoValidate(AutoValidate.Disable);

                    if (autovalid != AutoValidate.Disable)
                    {
                        // We're doing validation now...
                        m_cSuspendValidation++;
                        // Assume the worst and always make sure the control doesn't keep focus!
                        m_fSkipValidation = true;

                        // Focus has already moved on; the new holder is marked so that pulling
                        // focus back below does not make it validate.
                        if (fFromLostFocus)
                            _SkipFocusedValidation();

                        try
                        {
                            if (m_validatingHandler != null)
                                m_validatingHandler(this, cancel);
                            // Set again after the handler, because focus changes inside it can
                            // clear the flag through WM_FOCUS.
                            m_fSkipValidation = true;

                            if (!cancel.Cancel)
                            {
                                if (m_validatedHandler != null)
                                    m_validatedHandler(this, EventArgs.Empty);
                            }
                            else
                            {
                                // Our validation failed, bring us back in to focus
                                PAL_ERROR error;
                                // The active window is compared with this control's top-level
                                // window, so focus is only pulled back within the active window.
                                error = WL.GetWindow(m_hwn, AGL_GETWINDOW.ACTIVE, out GCHandle win);
                                MISC.HandleAr(error);
                                Control ctlActive = _ControlFromGch(win);

                                // Focus is restored only for a lost-focus validation under
                                // EnablePreventFocusChange, on a visible and enabled control whose
                                // top-level window is active.
                                if (fFromLostFocus && autovalid == AutoValidate.EnablePreventFocusChange && Visible && Enabled && TopLevelControl == ctlActive)
                                {
                                    _SkipFocusedValidation();
                                    Focus();
                                }
                            }
                        }
                        finally
                        {
                            // Lowered in finally so a throwing handler does not leave this
                            // control's validation suspended for good.
                            m_cSuspendValidation--;
                        }
                    }
                }
            }

            return cancel;
        }

        /// <summary>
        /// Returns the focused control only if it runs on this control's thread and is this control
        /// or one of its descendants, found by walking up its parent chain; otherwise null.
        /// </summary>
        internal
        Control _FindValidationControl()
        {
            // If we are safe to validate check to see if focus is on our control
            // hierarchy and if so, trigger validation against that control before
            // hiding.
            PAL_ERROR error;

            error = WL.GetFocus(m_hwn, out IntPtr focusWindow, out GCHandle gchControl);
            MISC.HandleAr(error);

            Control ctlFocus = _ControlFromGch(gchControl);
            Control ctlCurContainer = null;

            if (ctlFocus != null)
            {
                if (ctlFocus.m_thread != m_thread)
                    ctlFocus = null;
                else
                {
                    ctlCurContainer = ctlFocus;
                    while (ctlCurContainer != null && ctlCurContainer != this)
                        ctlCurContainer = ctlCurContainer.Parent;
                }
            }

            if (ctlCurContainer == null)
                ctlFocus = null;

            return ctlFocus;
        }

        protected virtual void OnHelpRequested(HelpEventArgs e)
        {
            if (m_onhelpHandler != null) m_onhelpHandler(this, e);
        }

        protected virtual void OnHandleCreated(EventArgs e)
        {
            if (m_handlecreatedHandler != null) m_handlecreatedHandler(this, e);
        }

        protected virtual void OnHandleDestroyed(EventArgs e)
        {
            if (m_handledestroyedHandler != null) m_handledestroyedHandler(this, e);
        }

        /// <summary>
        /// Scales this control first and then, through ScaleChildControls, every child recursively
        /// with the same factors.
        /// </summary>
        internal virtual void Scale(SizeF includedFactor, SizeF excludedFactor, Control requestingControl)
        {
            ScaleControl(includedFactor, excludedFactor, requestingControl);
            ScaleChildControls(includedFactor, excludedFactor, requestingControl);
        }

        internal void ScaleChildControls(SizeF includedFactor, SizeF excludedFactor, Control requestingControl)
        {
            if (ScaleChildren)
            {
                foreach (Control c in Controls)
                {
                    c.Scale(includedFactor, excludedFactor, requestingControl);
                }
            }
        }

        /// <summary>
        /// The included factor applies to the parts still pending in RequiredScaling; the excluded
        /// factor applies to all other parts. With RequiredScaling at Size, a non-empty included
        /// factor scales width and height while the excluded factor scales X and Y. Pending parts
        /// are cleared only when an included factor was given.
        /// </summary>
        internal void ScaleControl(SizeF includedFactor, SizeF excludedFactor, Control requestingControl)
        {
            BoundsSpecified scaleSpecified = BoundsSpecified.None;
            BoundsSpecified skipSpecified = BoundsSpecified.None;

            if (!includedFactor.IsEmpty)
                scaleSpecified = RequiredScaling;
            if (!excludedFactor.IsEmpty)
                skipSpecified = (BoundsSpecified)((~(int)(RequiredScaling)) & (int)(BoundsSpecified.All));

            if (scaleSpecified != BoundsSpecified.None)
                ScaleControl(includedFactor, scaleSpecified);
            if (skipSpecified != BoundsSpecified.None)
                ScaleControl(excludedFactor, skipSpecified);

            if (!includedFactor.IsEmpty)
                RequiredScaling = BoundsSpecified.None;
        }

        protected virtual void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Applies the result through _SetBoundsCore with All, which adds All to
            // RequiredScaling, so the reset below is needed to leave nothing pending.
            Rectangle bounds = GetScaledBounds(Bounds, factor, specified);
            _SetBoundsCore(bounds, BoundsSpecified.All);

            RequiredScaling = BoundsSpecified.None;
        }

        #region Implementation of IBindableComponent

        // property DataBindings {
        public ControlBindingsCollection DataBindings
        {
            // Created on first access and bound to this control, so reading DataBindings never
            // returns null.
            get
            {
                if (m_dataBindings == null)
                {
                    m_dataBindings = new ControlBindingsCollection(this);
                }
                return m_dataBindings;
            }
        }


        // property BindingContext {
        public virtual BindingContext BindingContext
        {
            // Uses this control's own context if it has one; otherwise it takes the parent's,
            // recursively up to the top, and gives null when no ancestor has one.
            get
            {
                BindingContext bindingContext;

                if (m_bindingContext != null)
                {
                    bindingContext = m_bindingContext;
                }
                else if (Parent != null)
                {
                    bindingContext = Parent.BindingContext;
                }
                else
                {
                    bindingContext = null;
                }

                return bindingContext;
            }

            // Raises the change only for a different reference, which re-binds this control and,
            // through OnBindingContextChanged, all of its children.
            set
            {
                if (m_bindingContext != value)
                {
                    m_bindingContext = value;
                    OnBindingContextChanged(EventArgs.Empty);
                }
            }
        }

        #endregion Implementation of IBindableComponent

        // Non-visual property for helping managed code out.
        public object Tag
        {
            get
            {
                return m_objTag;
            }
            set
            {
                m_objTag = value;
            }
        }

        // Control.Name
        public
        string Name
        {
            // Stores null for both null and empty input, and reads back an empty string in both
            // cases.
            get
            {
                return m_strName != null ? m_strName : "";
            }
            set
            {
                m_strName = value == null || value.Length == 0 ? null : value;
            }
        }

        // tab stop property
        public bool TabStop
        {
            // Reads and writes the window's tab-stop flag as a BOOL; there is no cross-thread
            // retry.
            get
            {
                PAL_ERROR error = WL.GetTabStop(m_hwn, out BOOL tabStop);
                MISC.HandleAr(error);

                return MISC.FFromBool(tabStop);
            }
            set
            {
                PAL_ERROR error = WL.SetTabStop(m_hwn, MISC.BoolFromF(value));
                MISC.HandleAr(error);
            }
        }

        // tab index property
        public int TabIndex
        {
            // The tab index is held by the window and read back directly.
            get
            {
                PAL_ERROR error = WL.GetTabIndex(m_hwn, out int tabIndex);
                MISC.HandleAr(error);

                return tabIndex;
            }
            set
            {
                PAL_ERROR error = WL.SetTabIndex(m_hwn, value);
                MISC.HandleAr(error);
            }
        }

        public
        virtual
        AnchorStyles Anchor
        {
            get
            {
                AnchorStyles anchor;

                PAL_ERROR error = WL.GetDockAnchorStyle(m_hwn, out AGL_DOCKANCHORSTYLE dockanchorstyle);
                MISC.HandleAr(error);

                // Without the ANCHOR bit the control reports Left|Top. Otherwise the anchor edges
                // are stored four bits up inside BOUNDS and shifted back down.
                if ((dockanchorstyle & AGL_DOCKANCHORSTYLE.ANCHOR) != AGL_DOCKANCHORSTYLE.ANCHOR)
                {
                    anchor = AnchorStyles.Left | AnchorStyles.Top;
                }
                else
                {
                    anchor = (AnchorStyles)((int)(dockanchorstyle & AGL_DOCKANCHORSTYLE.BOUNDS) >> 4);
                }
                return anchor;
            }
            set
            {
                // Writes ANCHOR together with the AnchorStyles value shifted left four bits;
                // Top|Left, which is 5, is stored as 80 in those bits. Any DOCK bit is dropped
                // because the whole value is replaced.
                AGL_DOCKANCHORSTYLE dockbits = (AGL_DOCKANCHORSTYLE)((int)AGL_DOCKANCHORSTYLE.ANCHOR | (int)value << 4);

                PAL_ERROR error = WL.SetDockAnchorStyle(m_hwn, dockbits);
                MISC.HandleAr(error);
            }
        }

        public
        virtual
        DockStyle Dock
        {
            get
            {
                DockStyle dockStyle;
                PAL_ERROR error = WL.GetDockAnchorStyle(m_hwn, out AGL_DOCKANCHORSTYLE dockanchorstyle);
                MISC.HandleAr(error);

                // Without the DOCK bit, or with a combination of edges that is not listed, the
                // result is None; all four edges together mean Fill.
                if ((dockanchorstyle & AGL_DOCKANCHORSTYLE.DOCK) != AGL_DOCKANCHORSTYLE.DOCK)
                {
                    dockStyle = DockStyle.None;
                }
                else
                {
                    switch (dockanchorstyle & AGL_DOCKANCHORSTYLE.BOUNDS)
                    {
                        case AGL_DOCKANCHORSTYLE.LEFT:
                            dockStyle = DockStyle.Left;
                            break;
                        case AGL_DOCKANCHORSTYLE.RIGHT:
                            dockStyle = DockStyle.Right;
                            break;
                        case AGL_DOCKANCHORSTYLE.TOP:
                            dockStyle = DockStyle.Top;
                            break;
                        case AGL_DOCKANCHORSTYLE.BOTTOM:
                            dockStyle = DockStyle.Bottom;
                            break;
                        case AGL_DOCKANCHORSTYLE.BOUNDS:
                            dockStyle =  DockStyle.Fill;
                            break;
                        default:
                            dockStyle = DockStyle.None;
                            break;
                    }
                }

                return dockStyle;
            }

            set
            {
                AGL_DOCKANCHORSTYLE dockbits;

                switch (value)
                {
                    case DockStyle.Left:
                        dockbits = AGL_DOCKANCHORSTYLE.DOCK | AGL_DOCKANCHORSTYLE.LEFT;
                        break;
                    case DockStyle.Right:
                        dockbits = AGL_DOCKANCHORSTYLE.DOCK | AGL_DOCKANCHORSTYLE.RIGHT;
                        break;
                    case DockStyle.Top:
                        dockbits = AGL_DOCKANCHORSTYLE.DOCK | AGL_DOCKANCHORSTYLE.TOP;
                        break;
                    case DockStyle.Bottom:
                        dockbits = AGL_DOCKANCHORSTYLE.DOCK | AGL_DOCKANCHORSTYLE.BOTTOM;
                        break;
                    case DockStyle.Fill:
                        dockbits = AGL_DOCKANCHORSTYLE.DOCK | AGL_DOCKANCHORSTYLE.LEFT | AGL_DOCKANCHORSTYLE.RIGHT | AGL_DOCKANCHORSTYLE.TOP | AGL_DOCKANCHORSTYLE.BOTTOM;
                        break;
                    case DockStyle.None:
                        // None still sets DOCK but no edge bit; the getter reads that back as None
                        // through its default case, and any ANCHOR bit is cleared.
                        dockbits = AGL_DOCKANCHORSTYLE.DOCK;
                        break;
                    default:
                        // Only the six defined DockStyle values are accepted.
                        throw new ArgumentException();
                }

                PAL_ERROR error = WL.SetDockAnchorStyle(m_hwn, dockbits);
                MISC.HandleAr(error);
            }

        }

        public void ResumeLayout()
        {
            ResumeLayout(true);
        }

        /// <summary>
        /// Extra calls at depth zero do nothing. At depth 1 the count is raised to 2 around
        /// PerformAutoScale, so any suspend and resume it performs cannot reach zero early. Only
        /// the final drop to zero switches dock and anchor handling back on and restores
        /// AutoScroll.
        /// </summary>
        public void ResumeLayout(bool performLayout)
        {

            if (m_cLayoutSuspend > 0)
            {
                if (m_cLayoutSuspend == 1)
                {
                    m_cLayoutSuspend++;
                    try
                    {
                        ContainerControl ctlContainer = this as ContainerControl;

                        if (ctlContainer != null && ctlContainer.fScalingNeeded)
                            ctlContainer.PerformAutoScale(true, false);
                    }
                    finally
                    {
                        m_cLayoutSuspend--;
                    }
                }

                m_cLayoutSuspend--;
                if (m_cLayoutSuspend == 0)
                {
                    PAL_ERROR error = WL.SetDockAnchor(m_hwn, (BOOL)1);
                    MISC.HandleAr(error);

                    // Re-enables scrolling only when SuspendLayout found it on and turned it off.
                    if (m_fScrollableSav)
                        ((ScrollableControl)this).AutoScroll = true;
                }
            }
        }

        public void SuspendLayout()
        {

            // Only the outermost call changes the window: it turns off dock and anchor handling
            // and saves and disables scrolling. Deeper calls only count.
            m_cLayoutSuspend++;

            if (m_cLayoutSuspend == 1)
            {
                PAL_ERROR error;

                error = WL.SetDockAnchor(m_hwn, (BOOL)0);
                MISC.HandleAr(error);

                error = WL.GetScrollable(m_hwn, out BOOL scrollable);
                MISC.HandleAr(error);

                m_fScrollableSav = MISC.FFromBool(scrollable);
                if (m_fScrollableSav)
                {
                    error = WL.SetScrollable(m_hwn, (BOOL)0);
                    MISC.HandleAr(error);
                }
            }
        }

        /// <summary>
        /// Suspends the whole subtree first, scales it with the same factor as both the included
        /// and the excluded factor, and resumes every control in finally even if scaling throws.
        /// </summary>
        public void Scale(SizeF factor)
        {
            SuspendAllLayout(this);
            try
            {
                Scale(factor, factor, this);
            }
            finally
            {
                ResumeAllLayout(this, false);
            }
        }

        /// <summary>
        /// Resumes children before their parent, the reverse of SuspendAllLayout.
        /// </summary>
        internal void ResumeAllLayout(Control start, bool performLayout)
        {
            Control.ControlCollection controls = start.Controls;

            foreach (Control c in controls)
            {
                ResumeAllLayout(c, performLayout);
            }

            start.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Suspends the parent before visiting its children.
        /// </summary>
        internal void SuspendAllLayout(Control start)
        {
            start.SuspendLayout();

            Control.ControlCollection controls = start.Controls;
            foreach (Control c in controls)
            {
                SuspendAllLayout(c);
            }
        }

        /// <summary>
        /// A new collection on each call; derived types override it to supply their own collection
        /// type.
        /// </summary>
        protected
        virtual
        ControlCollection CreateControlsInstance()
        {
            return new Control.ControlCollection(this);
        }

        /// <summary>
        /// Stores no list of its own. InnerList rebuilds the children from WL on every access, so
        /// counts and indexes always reflect the window tree at that moment.
        /// </summary>
        public class ControlCollection : ArrangedElementCollection, IList
        {
            Control m_ctlOwner;

            internal override System.Collections.ArrayList InnerList
            {
                get
                {
                    // Order of the result: the window returned for OWNED comes first, if any, then
                    // the first child and each following sibling.
                    ArrayList al = new ArrayList();

                    PAL_ERROR error = WL.GetWindow(m_ctlOwner.m_hwn, AGL_GETWINDOW.OWNED, out GCHandle gchControl);

                    if (error == PAL_ERROR.ERROR_CANNOT_CALL_FROM_THIS_THREAD &&
                        m_ctlOwner.CoercionInvokeRequired)
                    {
                        return (ArrayList)m_ctlOwner.Invoke(
                            new MethodCallerHandler(MethodCaller.Call),
                            new object[] {
                                typeof(ControlCollection),
                                this,
                                "get_InnerList",
                                BindingFlags.NonPublic | BindingFlags.Instance,
                                null
                            }
                        );
                    }

                    // _ControlFromGch tolerates an unusable handle, so the conversion can happen
                    // before the error is checked.
                    Control ctl = _ControlFromGch(gchControl);
                    if (PAL_ERROR.NO_ERROR <= error)
                    {
                        if (ctl != null)
                            al.Add(ctl);

                        error = WL.GetWindow(m_ctlOwner.m_hwn, AGL_GETWINDOW.FIRSTCHILD, out gchControl);

                        ctl = _ControlFromGch(gchControl);
                        if (PAL_ERROR.NO_ERROR <= error && ctl != null)
                        {
                            al.Add(ctl);

                            // Stops at the first failing call or unallocated handle, which marks
                            // the end of the sibling chain.
                            while (PAL_ERROR.NO_ERROR <= (error = WL.GetWindow(ctl.m_hwn, AGL_GETWINDOW.NEXT, out gchControl)) && gchControl.IsAllocated)
                            {
                                ctl = _ControlFromGch(gchControl);
                                al.Add(ctl);
                            }
                        }
                    }

                    // Receives the error that ended the walk, or the earlier failure.
                    MISC.HandleAr(error);
                    return al;
                }
            }

            public ControlCollection(Control owner)
            {
                m_ctlOwner = owner;
            }

            /// <summary>
            /// Null is ignored. A control that is already a child is moved to the end of the order
            /// by SendToBack; any other control is re-parented to the owner.
            /// </summary>
            public virtual void Add(Control value)
            {

                if (value == null)
                    return;

                if (value.Parent == m_ctlOwner)
                    value.SendToBack();
                else
                    value.Parent = this.m_ctlOwner;
            }

            /// <summary>
            /// Returns the new position by looking the control up again after adding it.
            /// Non-Control objects throw ArgumentException.
            /// </summary>
            int IList.Add(object control)
            {
                if (control is Control)
                {
                    Add((Control)control);
                    return ((IList)this).IndexOf(control);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

            public bool Contains(Control control)
            {
                return (((IList)this).IndexOf(control) == -1) ? false : true;
            }

            /// <summary>
            /// Rebuilds InnerList, so each lookup walks the whole child chain.
            /// </summary>
            public int IndexOf(Control control)
            {
                return this.InnerList.IndexOf(control);
            }

            /// <summary>
            /// Detaches only direct children of the owner; null or any other control is ignored.
            /// </summary>
            public virtual void Remove(Control value)
            {
                if (value == null)
                    return;

                if (value.Parent == m_ctlOwner)
                    value.Parent = null;
            }

            void IList.Remove(object control)
            {
                if (control is Control)
                    Remove((Control)control);
            }

            /// <summary>
            /// The control is looked up by index in a freshly built list, then detached.
            /// </summary>
            public void RemoveAt(int index)
            {
                this.Remove(this[index]);
            }

            public
            virtual
            Control this[int index]
            {
                // Builds the full list for each index, so a loop over every index re-queries the
                // window tree each time.
                get
                {
                    return (Control)InnerList[index];
                }
            }

            /// <summary>
            /// Removes from the last index downward, re-reading Count each pass, with layout
            /// suspended so the owner is laid out once at the end.
            /// </summary>
            public
            virtual
            void Clear()
            {
                m_ctlOwner.SuspendLayout();
                try
                {
                    while (Count != 0)
                    {
                        RemoveAt(Count - 1);
                    }
                }
                finally
                {
                    m_ctlOwner.ResumeLayout();
                }
            }

            public int GetChildIndex(Control child)
            {
                var innerList = InnerList;

                    // An absent child throws instead of returning -1.
                    int index = innerList.IndexOf(child);

                if (index == -1)
                {
                    throw new ArgumentException();
                }

                return index;
            }

            /// <summary>
            /// Moves child to newIndex by sending its window behind the control now at newIndex -
            /// 1, or to the front for 0. It runs on the owner thread first when
            /// CoercionInvokeRequired is true.
            /// </summary>
            public
            void
            SetChildIndex(Control child, int newIndex)
            {
                if (child == null)
                {
                    throw new ArgumentNullException();
                }

                if (m_ctlOwner.CoercionInvokeRequired)
                {
                    m_ctlOwner.Invoke(
                        new MethodCallerHandler(MethodCaller.Call),
                        new object[] {
                            typeof(ControlCollection),
                            this,
                            "SetChildIndex",
                            BindingFlags.Public | BindingFlags.Instance,
                            new object[] {
                                child,
                                newIndex
                            }
                        }
                    );

                    return;
                }

                int cchild = this.Count;

                // Out-of-range and -1 values mean "last". With 3 children, newIndex 7 or -1
                // becomes 3, while -2 stays negative and throws below.
                if (newIndex >= cchild || newIndex == -1)
                    newIndex = cchild;

                // A child that does not belong to this collection also throws.
                if (newIndex < 0 || newIndex > cchild || ((IList)this).IndexOf(child) < 0)
                {
                    throw new ArgumentException();
                }

                IntPtr hwnd;

                // For newIndex 2 the child goes behind this[1]; for 0, IntPtr.Zero sends it to the
                // front, as in BringToFront.
                if (newIndex > 0)
                    hwnd = this[newIndex - 1].m_hwn;
                else
                    hwnd = IntPtr.Zero;

                PAL_ERROR error = WL.SendBehind(child.m_hwn, hwnd);
                MISC.HandleAr(error);
            }
        }


    }
}
