/* Stand-in for the user32.dll functions IXLETOR P/Invokes (FormJXT SendMessage, progressOnly,
   skinContainer.ShowCursor), mapped by <dllmap> in App.config.
   SendMessage to a window of this program runs its window procedure on the window's UI thread
   and returns its result only when it is done, as on Windows: the caller's lParam memory is
   read there. It goes through the Mono embedding API that the mono binary exports:
   Control.FromHandle(hWnd).Invoke(...) of NativeWindow.WndProc, the procedure Mono's own
   message loop calls. Windows of other programs can't be reached: 0/FALSE, as for a bad handle. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>

static struct {
    void *(*domain_get)(void);
    void *(*get_corlib)(void);
    void *(*image_loaded)(const char *name);
    void *(*class_from_name)(void *image, const char *ns, const char *name);
    void *(*method_from_name)(void *klass, const char *name, int nargs);
    void *(*runtime_invoke)(void *method, void *obj, void **args, void **exc);
    void *(*object_unbox)(void *obj);
    void *(*class_get_type)(void *klass);
    void *(*type_get_object)(void *domain, void *type);
} mono;

static void *m_from_handle, *m_invoke_required, *m_invoke, *m_wndproc, *m_get_delegate, *c_invoker;
static int api_ok;
static pthread_once_t api_once = PTHREAD_ONCE_INIT;

static void load_api(void)
{
    void **slots[] = { (void **)&mono.domain_get, (void **)&mono.get_corlib, (void **)&mono.image_loaded,
        (void **)&mono.class_from_name, (void **)&mono.method_from_name, (void **)&mono.runtime_invoke,
        (void **)&mono.object_unbox, (void **)&mono.class_get_type, (void **)&mono.type_get_object };
    const char *names[] = { "mono_domain_get", "mono_get_corlib", "mono_image_loaded",
        "mono_class_from_name", "mono_class_get_method_from_name", "mono_runtime_invoke",
        "mono_object_unbox", "mono_class_get_type", "mono_type_get_object" };
    for (unsigned i = 0; i < sizeof names / sizeof names[0]; i++)
        if (!(*slots[i] = dlsym(RTLD_DEFAULT, names[i])))
            return;
    void *swf = mono.image_loaded("System.Windows.Forms");
    if (!swf)
        return;
    void *control = mono.class_from_name(swf, "System.Windows.Forms", "Control");
    void *native = mono.class_from_name(swf, "System.Windows.Forms", "NativeWindow");
    void *marshal = mono.class_from_name(mono.get_corlib(), "System.Runtime.InteropServices", "Marshal");
    c_invoker = mono.class_from_name(swf, "System.Windows.Forms", "MethodInvoker");
    if (!control || !native || !marshal || !c_invoker)
        return;
    m_from_handle = mono.method_from_name(control, "FromHandle", 1);
    m_invoke_required = mono.method_from_name(control, "get_InvokeRequired", 0);
    m_invoke = mono.method_from_name(control, "Invoke", 1);
    m_wndproc = mono.method_from_name(native, "WndProc", 4);   /* static WndProc(hWnd, msg, wParam, lParam) */
    m_get_delegate = mono.method_from_name(marshal, "GetDelegateForFunctionPointer", 2);
    api_ok = m_from_handle && m_invoke_required && m_invoke && m_wndproc && m_get_delegate;
}

/* The Control that owns hWnd, or NULL when it is no window of this program. */
static void *own_control(void *hWnd)
{
    pthread_once(&api_once, load_api);
    if (!api_ok || !mono.domain_get())
        return 0;
    void *exc = 0;
    void *args[] = { &hWnd };
    void *ctl = mono.runtime_invoke(m_from_handle, 0, args, &exc);
    return exc ? 0 : ctl;
}

static void *wndproc(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    void *exc = 0;
    void *args[] = { &hWnd, &msg, &wParam, &lParam };
    void *res = mono.runtime_invoke(m_wndproc, 0, args, &exc);
    return (exc || !res) ? 0 : *(void **)mono.object_unbox(res);
}

/* One cross-thread send at a time hands its message to the UI thread here. */
static pthread_mutex_t send_lock = PTHREAD_MUTEX_INITIALIZER;
static struct { void *hWnd; int msg; intptr_t wParam, lParam; void *result; } pending;

static void run_pending(void)
{
    pending.result = wndproc(pending.hWnd, pending.msg, pending.wParam, pending.lParam);
}

/* The program declares wParam as int (FormJXT.Designer.cs). */
intptr_t SendMessage(void *hWnd, int Msg, int wParam, intptr_t lParam)
{
    void *ctl = own_control(hWnd);
    if (!ctl)
        return 0;
    void *exc = 0;
    void *req = mono.runtime_invoke(m_invoke_required, ctl, 0, &exc);
    if (exc || !req)
        return 0;
    if (!*(char *)mono.object_unbox(req))
        return (intptr_t)wndproc(hWnd, Msg, wParam, lParam);

    pthread_mutex_lock(&send_lock);
    pending.hWnd = hWnd; pending.msg = Msg; pending.wParam = wParam; pending.lParam = lParam; pending.result = 0;
    void (*fn)(void) = run_pending;
    void *type = mono.type_get_object(mono.domain_get(), mono.class_get_type(c_invoker));
    void *dargs[] = { &fn, type };
    void *del = mono.runtime_invoke(m_get_delegate, 0, dargs, &exc);
    if (!exc && del) {
        void *iargs[] = { del };
        mono.runtime_invoke(m_invoke, ctl, iargs, &exc);   /* waits until run_pending is done */
    }
    intptr_t result = (intptr_t)pending.result;
    pthread_mutex_unlock(&send_lock);
    return result;
}

/* progressOnly hands these the MainWindowHandle of a process, which Mono leaves 0, and no other
   window: nothing to show or raise. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}

int ShowWindowAsync(void *hWnd, int nCmdShow)
{
    return 0;
}

int SetForegroundWindow(void *hWnd)
{
    return 0;
}

/* The display counter: the cursor shows while it is >= 0. */
static int cursor_count;

int ShowCursor(int bShow)
{
    return __sync_add_and_fetch(&cursor_count, bShow ? 1 : -1);
}
