/* Stand-in for the device's native GUI layer "AGL" under the Windows Forms part (014): the windows
   are kept in memory with their tree, bounds, text, style, colours, focus and the values the
   controls set and read back, and so are menus, tree nodes, image lists, dialogs and the
   clipboard; messages go to each control's WnProc; timers and the event loops run here. Nothing is
   drawn or fetched. stubs/dllmap.config maps the "@N" entry names to these functions.
   AGL_Input is this stand-in's own: what a user would do on the device, queued for the loop. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>

typedef int (*WNPROC)(unsigned wm, int wp, int lp);
typedef struct { int l, t, r, b; } RC;
typedef struct { int x, y; } PT;
typedef struct { int known, value; } CLR;
typedef struct { uint16_t *s; int n; } STR;
/* An entry of a list, a tab (with its page), a tool bar button (its tool tip and info struct), a
   list view item (its text, state and subitems) or column (its header and format). */
typedef struct { STR s; intptr_t page; char info[32]; STR *sub; int nsub; } ITEM;

enum { OK = 0, NOPROC = 0x1001, E_HANDLE = (int)0x80000003, E_PARAM = (int)0x80000006, E_NONE = (int)0x80001000 };
enum { WM_DESTROY = 2, WM_SIZE = 5, WM_ACTIVATE = 6, WM_FOCUS = 7, WM_CLOSE = 0x10, WM_KEYCHAR = 0x102,
       WM_TIMER = 0x113, WM_BUTTON_CLICKED = 0x8000, WM_LIST_SELCHANGED = 0x8002, WM_TEXTCHANGED = 0x8004,
       WM_RADIO_CHANGED = 0x8005, WM_CHECK_CHANGED = 0x8006,
       WM_EXECPENDINGTASK = 0x9000, WM_HANDLEDESTROYED = 0x9111 };
enum { WNT_FORM = 0, WNT_LISTBOX = 3, WNT_HSCROLLBAR = 4, WNT_VSCROLLBAR = 5, WNT_COMBOBOX = 6, WNT_CHECKBOX = 7,
       WNT_RADIOBUTTON = 8, WNT_TEXTBOX = 9, WNT_LABEL = 10, WNT_PROGRESSBAR = 11, WNT_PANEL = 12, WNT_PICTUREBOX = 13,
       WNT_TAB = 14, WNT_TABPAGE = 15, WNT_NUMERICUPDOWN = 16, WNT_DOMAINUPDOWN = 17, WNT_TRACKBAR = 18,
       WNT_STATUSBAR = 19, WNT_TOOLBAR = 20, WNT_LISTVIEW = 21, WNT_TREEVIEW = 22, WNT_DATETIMEPICKER = 23,
       WNT_MONTHCALENDAR = 24, WNT_SPLITTER = 25, WNT_LINKLABEL = 26, WNT_WEBBROWSER = 29 };
enum { DOCK = 1, ANCHOR = 2, TOP = 0x10, BOTTOM = 0x20, LEFT = 0x40, RIGHT = 0x80, SIDES = 0xF0 };
enum { KC_CONTROL = 5, KC_CONTROLTEXT = 10, KC_WINDOW = 24, KC_WINDOWTEXT = 26 };

/* The desktop of the device: a 240x320 screen with a 26-pixel bar at the top and at the bottom. */
static const RC desk = {0, 0, 240, 320}, work = {0, 26, 240, 294};

/* Fields of an *INFO struct: the mask bit that selects one, its offset and size. */
typedef struct { unsigned bit; short off, size; } FLD;
static const FLD textinfo[] = { {1, 4, 4}, {2, 8, 4}, {4, 12, 4}, {8, 16, 4}, {0x10, 20, 4}, {0x20, 24, 4},
	{0x40, 28, 4}, {0x80, 32, 4}, {0x400, 36, 4}, {0x100, 40, 8}, {0x200, 48, 4}, {0x800, 52, 4},
	{0x1000, 56, 4}, {0x2000, 60, 4}, {0} };
/* The controls that keep a value in a range: their info struct holds its fields one after the other,
   in the order of the mask bits; where the value and its limits lie, the message that tells of a
   changed value, and the fields a new control starts with. */
typedef struct { int wnt, nfields, val, min, max; unsigned wm; int init[8]; } RANGE;
static const RANGE ranges[] = {
	{WNT_HSCROLLBAR, 5, 4, 8, 12, 0x8001, {0, 0, 100, 10, 1}},
	{WNT_VSCROLLBAR, 5, 4, 8, 12, 0x8001, {0, 0, 100, 10, 1}},
	{WNT_PROGRESSBAR, 3, 4, 8, 12, 0, {0, 0, 100}},
	{WNT_TRACKBAR, 8, 4, 8, 12, 0x8009, {0, 0, 10, 5, 1, 1, 0, 2}},
	{WNT_NUMERICUPDOWN, 5, 16, 8, 12, 0x8003, {1, 0, 100, 0}},
	{WNT_DOMAINUPDOWN, 5, 16, 8, 12, 0x8003, {1, 0, 100, 0}},
	{0} };
enum { TI_MULTILINE = 4, TI_READONLY = 8, TI_DIRTY = 28, TI_CANUNDO = 32, TI_SELFIRST = 40, TI_SELLAST = 44, TI_LIMIT = 48, TI_BORDER = 60 };
enum { TV_INDENT = 12, TV_LINES = 16, TV_PLUSMINUS = 20, TV_ROOTLINES = 24, TV_SELNODE = 40 };
/* The window behind a handle, or the call fails when it is gone or not of the kind it needs. */
#define TAKE(w, h, ok) WIN *w = W(h); if (!(ok)) return E_HANDLE
/* An index must fall among the n there are. */
#define AT(i, n) if ((i) < 0 || (i) >= (n)) return E_PARAM
#define INFO(w, off) (*(int *)((w)->info + (off)))

typedef struct {
	int dead, destroying, wnt, gch, parent, child, next, owner;
	unsigned style;
	WNPROC proc;
	RC rc;
	int vis, enabled, tabstop, tabindex, keypreview, scrollable, dock, layoutoff, mx, my, sx, sy;
	CLR back, fore;
	intptr_t font, icon;
	STR text, undo;	/* undo: a text box's text before its last edit, with its selection */
	int undofirst, undolast, value, sel, top, cbstyle;
	ITEM *items, *cols;	/* list entries, tabs, buttons, list view items; list view columns */
	int nitems, ncols;
	char info[128];
} WIN;

static WIN **wins;
static int nwins, focus, active, capture;

static WIN *W(intptr_t h)
{
	return h > 0 && h <= nwins && !wins[h - 1]->dead ? wins[h - 1] : NULL;
}

static int send(intptr_t h, unsigned wm, int wp, int lp)
{
	WIN *w = W(h);
	return w && w->proc ? w->proc(wm, wp, lp) : OK;
}

static void str_set(STR *t, const uint16_t *s, int n)
{
	free(t->s);
	t->s = malloc((n + 1) * sizeof(uint16_t));
	memcpy(t->s, s ? s : (const uint16_t *)u"", n * sizeof(uint16_t));
	t->n = n;
}

/* The two-call pattern of every text getter: no buffer asks for the length. */
static int str_get(const STR *t, uint16_t *buf, int *cch)
{
	if (buf) {
		if (*cch > t->n)
			*cch = t->n;
		memcpy(buf, t->s, *cch * sizeof(uint16_t));
	} else
		*cch = t->n;
	return OK;
}

static void info_copy(char *dst, const char *src, unsigned mask, const FLD *f)
{
	for (; f->bit; f++)
		if (mask & f->bit)
			memcpy(dst + f->off, src + f->off, f->size);
}

/* A text box's selection runs from its first to its last character, both inside the text; an
   empty one ends one before it starts. */
static void sel_clamp(WIN *w)
{
	int n = w->text.n, *a = &INFO(w, TI_SELFIRST), *b = &INFO(w, TI_SELLAST);
	*a = *a < 0 ? 0 : *a > n ? n : *a;
	*b = *b < *a - 1 ? *a - 1 : *b > n - 1 ? n - 1 : *b;
}

/* ---- The event queue, the timers and the loops ---------------------------------------------- */

typedef struct { intptr_t h; unsigned wm; int wp, lp, user; } MSG;
typedef struct { int live, gch, msec, on; WNPROC proc; struct timespec due; } TIMER;

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;
static MSG *queue;
static int nqueue, cqueue, quitmain;
static TIMER *timers;
static int ntimers;
static __thread WNPROC ctxproc;
static struct { intptr_t h; int quit; } modal[32];
static int nmodal;

static void post(intptr_t h, unsigned wm, int wp, int lp, int user)
{
	pthread_mutex_lock(&mx);
	if (nqueue == cqueue)
		queue = realloc(queue, (cqueue = cqueue * 2 + 16) * sizeof(MSG));
	queue[nqueue++] = (MSG){h, wm, wp, lp, user};
	pthread_cond_broadcast(&cv);
	pthread_mutex_unlock(&mx);
}

static long ms_until(struct timespec t)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (t.tv_sec - now.tv_sec) * 1000 + (t.tv_nsec - now.tv_nsec) / 1000000;
}

static void due_in(TIMER *t)
{
	clock_gettime(CLOCK_MONOTONIC, &t->due);
	t->due.tv_sec += t->msec / 1000;
	t->due.tv_nsec += t->msec % 1000 * 1000000L;
	if (t->due.tv_nsec >= 1000000000L)
		t->due.tv_sec++, t->due.tv_nsec -= 1000000000L;
}

static void user_input(MSG *m);

/* Runs what is due: the timers first, then one queued message. With wait, sleeps a little when
   nothing is. Returns whether anything ran. */
static int pump(int wait)
{
	long next = 50;
	for (int i = 0; i < ntimers; i++) {
		TIMER *t = &timers[i];
		if (t->live && t->on) {
			long d = ms_until(t->due);
			if (d <= 0) {
				due_in(t);
				if (t->proc)
					t->proc(WM_TIMER, t->gch, 0);
				return 1;
			}
			if (d < next)
				next = d;
		}
	}
	pthread_mutex_lock(&mx);
	if (nqueue == 0 && wait) {
		struct timespec until;
		clock_gettime(CLOCK_REALTIME, &until);
		until.tv_nsec += next * 1000000L;
		if (until.tv_nsec >= 1000000000L)
			until.tv_sec++, until.tv_nsec -= 1000000000L;
		pthread_cond_timedwait(&cv, &mx, &until);
	}
	if (nqueue == 0) {
		pthread_mutex_unlock(&mx);
		return 0;
	}
	MSG m = queue[0];
	memmove(queue, queue + 1, --nqueue * sizeof(MSG));
	pthread_mutex_unlock(&mx);
	if (m.user)
		user_input(&m);
	else
		send(m.h, m.wm, m.wp, m.lp);
	return 1;
}

/* A LeaveMainLoop made before the loop runs, as from a Load handler, ends it at once. */
int EVL_EnterMainLoop(intptr_t h)
{
	while (!quitmain && W(h))
		pump(1);
	quitmain = 0;
	return OK;
}

int EVL_LeaveMainLoop(void)
{
	quitmain = 1;
	post(0, 0, 0, 0, 0);
	return OK;
}

int EVL_EnterModalDialog(intptr_t h)
{
	if (nmodal == 32)
		return E_PARAM;
	int i = nmodal++;
	modal[i].h = h;
	modal[i].quit = 0;
	while (!modal[i].quit && !quitmain && W(h))
		pump(1);
	nmodal--;
	return OK;
}

int EVL_LeaveModalDialog(intptr_t h)
{
	for (int i = 0; i < nmodal; i++)
		if (modal[i].h == h)
			modal[i].quit = 1;
	return OK;
}

int EVL_Yield(void)
{
	while (pump(0))
		;
	return OK;
}

/* Each thread has its own; a timer ticks through the one of the thread that made it. */
int WLMISC_SetThreadContextDelegate(WNPROC proc)
{
	ctxproc = proc;
	return OK;
}

int TML_Create(int gch, unsigned *timid)
{
	timers = realloc(timers, ++ntimers * sizeof(TIMER));
	timers[ntimers - 1] = (TIMER){1, gch, 0, 0, ctxproc};
	*timid = ntimers;
	return OK;
}

int TML_Destroy(unsigned timid)
{
	if (timid < 1 || timid > (unsigned)ntimers)
		return E_HANDLE;
	timers[timid - 1].live = 0;
	return OK;
}

int TML_SetEnabled(unsigned timid, int msec, int on)
{
	if (timid < 1 || timid > (unsigned)ntimers || !timers[timid - 1].live)
		return E_HANDLE;
	TIMER *t = &timers[timid - 1];
	t->msec = msec > 0 ? msec : 1;
	t->on = on;
	due_in(t);
	return OK;
}

int WL_QueueTask(intptr_t h)
{
	post(h, WM_EXECPENDINGTASK, 0, 0, 0);
	return OK;
}

/* ---- The window tree ------------------------------------------------------------------------- */

static void unlink_win(intptr_t h)
{
	WIN *w = W(h), *p = W(w->parent);
	if (p) {
		if (p->child == h)
			p->child = w->next;
		else
			for (intptr_t c = p->child; c; c = W(c)->next)
				if (W(c)->next == h) {
					W(c)->next = w->next;
					break;
				}
	}
	w->parent = w->next = 0;
}

/* Puts h into p's children after the sibling behind (0: first); behind -1 puts it last. */
static void link_win(intptr_t h, intptr_t p, intptr_t behind)
{
	WIN *w = W(h), *pw = W(p);
	w->parent = p;
	if (!pw)
		return;
	if (behind == -1)
		for (behind = pw->child; behind && W(behind)->next; behind = W(behind)->next)
			;
	if (behind) {
		w->next = W(behind)->next;
		W(behind)->next = h;
	} else {
		w->next = pw->child;
		pw->child = h;
	}
}

/* Docked children take their side of what is left, last sibling first; anchored ones keep their
   distance to the anchored sides when the parent's size changes by dx, dy. */
static void layout(intptr_t p, int dx, int dy)
{
	WIN *pw = W(p);
	if (!pw || pw->layoutoff)
		return;
	RC r = {0, 0, pw->rc.r - pw->rc.l, pw->rc.b - pw->rc.t};
	intptr_t kids[256];
	int n = 0;
	for (intptr_t c = pw->child; c && n < 256; c = W(c)->next)
		kids[n++] = c;
	while (n--) {
		WIN *c = W(kids[n]);
		RC old = c->rc;
		int cw = old.r - old.l, ch = old.b - old.t, s = c->dock & SIDES;
		if (c->dock & ANCHOR) {
			if (s & RIGHT)
				c->rc.r += dx, c->rc.l += (s & LEFT) ? 0 : dx;
			if (s & BOTTOM)
				c->rc.b += dy, c->rc.t += (s & TOP) ? 0 : dy;
		} else if ((c->dock & DOCK) && s) {
			c->rc = r;
			if (s == TOP)
				c->rc.b = r.t += ch;
			else if (s == BOTTOM)
				c->rc.t = r.b -= ch;
			else if (s == LEFT)
				c->rc.r = r.l += cw;
			else if (s == RIGHT)
				c->rc.l = r.r -= cw;
			if (r.b < r.t)
				r.b = r.t;
			if (r.r < r.l)
				r.r = r.l;
		}
		if (c->rc.r - c->rc.l != cw || c->rc.b - c->rc.t != ch) {
			layout(kids[n], c->rc.r - c->rc.l - cw, c->rc.b - c->rc.t - ch);
			send(kids[n], WM_SIZE, 0, 0);
		}
	}
}

int WL_SetFocus(intptr_t h);
static void dates_init(WIN *w);

/* An activated form takes the focus unless it already holds it. */
static void set_active(intptr_t h)
{
	intptr_t old = active, f = focus;
	if (old == h)
		return;
	active = h;
	send(old, WM_ACTIVATE, 0, 0);
	send(h, WM_ACTIVATE, 1, 0);
	while (W(f) && f != h)
		f = W(f)->parent;
	if (h && f != h)
		WL_SetFocus(h);
}

/* The kinds that take no input: made with no tab stop, and the tab order never lands on them. */
static int inputless(int wnt)
{
	return wnt == WNT_FORM || wnt == WNT_LABEL || wnt == WNT_PANEL || wnt == WNT_PICTUREBOX ||
	       wnt == WNT_PROGRESSBAR || wnt == WNT_SPLITTER || wnt == WNT_STATUSBAR || wnt == WNT_TABPAGE;
}

int WL_Create(int wnt, unsigned style, WNPROC proc, int gch, intptr_t *hwn)
{
	WIN *w = calloc(1, sizeof(WIN));
	w->wnt = wnt;
	w->style = style;
	w->proc = proc;
	w->gch = gch;
	w->rc = wnt == WNT_FORM ? work : (RC){0, 0, 100, 20};
	w->vis = wnt != WNT_FORM;
	w->enabled = 1;
	w->tabstop = !inputless(wnt);
	int edit = wnt == WNT_TEXTBOX || wnt == WNT_LISTBOX || wnt == WNT_COMBOBOX;
	w->back = (CLR){1, edit ? KC_WINDOW : KC_CONTROL};
	w->fore = (CLR){1, edit ? KC_WINDOWTEXT : KC_CONTROLTEXT};
	w->sel = -1;
	w->value = wnt == WNT_LABEL || wnt == WNT_LINKLABEL ? 1 : 0;	/* ContentAlignment.TopLeft */
	str_set(&w->text, NULL, 0);
	if (wnt == WNT_TEXTBOX) {
		for (const FLD *f = textinfo; f->bit; f++)
			if (f->size == 4 && f->off < TI_SELFIRST)
				INFO(w, f->off) = (style & f->bit) != 0;
		INFO(w, TI_BORDER) = 1;
		INFO(w, TI_SELLAST) = -1;
	}
	for (const RANGE *r = ranges; r->wnt; r++)
		if (r->wnt == wnt)
			memcpy(w->info + 4, r->init, sizeof(r->init));
	if (wnt == WNT_SPLITTER)
		INFO(w, 0) = INFO(w, 4) = 25;	/* MinExtra, MinSize */
	if (wnt == WNT_DATETIMEPICKER || wnt == WNT_MONTHCALENDAR)
		dates_init(w);
	if (wnt == WNT_TREEVIEW) {
		INFO(w, TV_INDENT) = 19;
		INFO(w, TV_LINES) = INFO(w, TV_PLUSMINUS) = INFO(w, TV_ROOTLINES) = 1;
	}
	wins = realloc(wins, (nwins + 1) * sizeof(WIN *));
	wins[nwins++] = w;
	*hwn = nwins;
	return OK;
}

/* The window and its subtree get WM_HANDLEDESTROYED and WM_DESTROY, parents first. The slot is
   never reused, so a stale handle stays invalid. */
int WL_Destroy(intptr_t h)
{
	TAKE(w, h, w);
	if (w->destroying)
		return OK;
	w->destroying = 1;
	send(h, WM_HANDLEDESTROYED, 1, 0);
	send(h, WM_DESTROY, 0, 0);
	w->proc = NULL;
	while (w->child)
		WL_Destroy(w->child);
	unlink_win(h);
	if (focus == h)
		focus = 0;
	if (active == h)
		active = 0;
	if (capture == h)
		capture = 0;
	w->dead = 1;
	return OK;
}

/* wParam of WM_CLOSE is the close reason (a DialogResult); a form that leaves the message to the
   default handling is destroyed. */
static int close_win(intptr_t h, int reason)
{
	if (!W(h))
		return E_HANDLE;
	if (send(h, WM_CLOSE, reason, 0) == OK)
		WL_Destroy(h);
	return OK;
}

int WL_Close(intptr_t h)
{
	return close_win(h, 0);
}

#define GET(name, type, expr) int WL_##name(intptr_t h, type *v) { TAKE(w, h, w); *v = (expr); return OK; }
#define SET(name, type, field) int WL_##name(intptr_t h, type v) { TAKE(w, h, w); w->field = v; return OK; }

GET(GetParent, int, W(w->parent) ? W(w->parent)->gch : 0)
GET(GetOwner, int, W(w->owner) ? W(w->owner)->gch : 0)
GET(GetVis, int, w->vis)
GET(GetEnabled, int, w->enabled)
SET(SetEnabled, int, enabled)
GET(GetStyle, unsigned, w->style)
GET(GetBackClr, CLR, w->back)
GET(GetForeClr, CLR, w->fore)
GET(GetFont, intptr_t, w->font)
SET(SetFont, intptr_t, font)
SET(SetIcon, intptr_t, icon)
SET(SetOwner, intptr_t, owner)
GET(GetScrollable, int, w->scrollable)
SET(SetScrollable, int, scrollable)
GET(GetTabStop, int, w->tabstop)
SET(SetTabStop, int, tabstop)
GET(GetTabIndex, int, w->tabindex)
SET(SetTabIndex, int, tabindex)
GET(GetKeyPreview, int, w->keypreview)
SET(SetKeyPreview, int, keypreview)
GET(GetDockAnchorStyle, int, w->dock)
GET(GetHandle, intptr_t, h)

int WL_SetParent(intptr_t h, intptr_t p)
{
	if (!W(h) || (p && !W(p)))
		return E_HANDLE;
	intptr_t old = W(h)->parent;
	unlink_win(h);
	link_win(h, p, -1);
	layout(old, 0, 0);
	layout(p, 0, 0);
	return OK;
}

int WL_GetAncestor(intptr_t h, int *gch)
{
	if (!W(h))
		return E_HANDLE;
	while (W(h)->parent)
		h = W(h)->parent;
	*gch = W(h)->gch;
	return OK;
}

/* Showing a top-level window activates it; hiding the active one deactivates it. */
int WL_SetVis(intptr_t h, int vis)
{
	TAKE(w, h, w);
	w->vis = vis != 0;
	if (!w->parent && w->wnt == WNT_FORM)
		set_active(vis ? h : active == h ? 0 : active);
	return OK;
}

int WL_Activate(intptr_t h)
{
	if (!W(h))
		return E_HANDLE;
	set_active(h);
	return OK;
}

int WL_GetPos(intptr_t h, RC *rc)
{
	TAKE(w, h, w);
	*rc = w->rc;
	return OK;
}

/* bs names the parts of rc that count: X 1, Y 2, Width 4, Height 8. */
int WL_SetPos(intptr_t h, const RC *rc, int bs)
{
	TAKE(w, h, w);
	RC old = w->rc;
	int cx = old.r - old.l, cy = old.b - old.t;
	if (bs & 4)
		cx = rc->r - rc->l;
	if (bs & 8)
		cy = rc->b - rc->t;
	if (bs & 1)
		w->rc.l = rc->l;
	if (bs & 2)
		w->rc.t = rc->t;
	w->rc.r = w->rc.l + cx;
	w->rc.b = w->rc.t + cy;
	if (w->dock & DOCK)
		layout(w->parent, 0, 0);
	if (cx != old.r - old.l || cy != old.b - old.t) {
		layout(h, cx - (old.r - old.l), cy - (old.b - old.t));
		send(h, WM_SIZE, 0, 0);
	}
	return OK;
}

int WL_GetClientArea(intptr_t h, RC *rc)
{
	TAKE(w, h, w);
	*rc = (RC){0, 0, w->rc.r - w->rc.l, w->rc.b - w->rc.t};
	return OK;
}

int WL_SetClientArea(intptr_t h, const RC *rc)
{
	RC r = {0, 0, rc->r - rc->l, rc->b - rc->t};
	return WL_SetPos(h, &r, 12);
}

int WL_LocalToGlobal(intptr_t h, PT *pt)
{
	if (!W(h))
		return E_HANDLE;
	for (WIN *w = W(h); w; w = W(w->parent))
		pt->x += w->rc.l, pt->y += w->rc.t;
	return OK;
}

int WL_GlobalToLocal(intptr_t h, PT *pt)
{
	if (!W(h))
		return E_HANDLE;
	for (WIN *w = W(h); w; w = W(w->parent))
		pt->x -= w->rc.l, pt->y -= w->rc.t;
	return OK;
}

int WL_SetStyle(intptr_t h, unsigned mask, unsigned style)
{
	TAKE(w, h, w);
	w->style = (w->style & ~mask) | (style & mask);
	return OK;
}

/* A colour arrives as the runtime's Color: the ARGB value at 8, the known colour at 16 and its
   flags at 18, where 1 says the known colour is set. */
static CLR clr_from(const char *c)
{
	int known = *(const short *)(c + 18) & 1;
	return (CLR){known, known ? *(const short *)(c + 16) : (int)*(const int64_t *)(c + 8)};
}

int WL_SetBackClr(intptr_t h, const char *c)
{
	TAKE(w, h, w);
	w->back = clr_from(c);
	return OK;
}

int WL_SetForeClr(intptr_t h, const char *c)
{
	TAKE(w, h, w);
	w->fore = clr_from(c);
	return OK;
}

int WL_GetText(intptr_t h, uint16_t *buf, int *cch)
{
	WIN *w = W(h);
	return w ? str_get(&w->text, buf, cch) : E_HANDLE;
}

/* A single-line text box in a window reports the change; the others' owners raise it. */
int WL_SetText(intptr_t h, const uint16_t *s, int cch)
{
	TAKE(w, h, w);
	str_set(&w->text, s, cch);
	if (w->wnt == WNT_TEXTBOX) {
		sel_clamp(w);
		if (w->parent && !INFO(w, TI_MULTILINE))
			send(h, WM_TEXTCHANGED, 0, 0);
	}
	return OK;
}

/* FIRSTCHILD, NEXT, LAST (sibling), OWNED (first window h owns), ACTIVE (form); 0 when none. */
int WL_GetWindow(intptr_t h, int kind, int *gch)
{
	TAKE(w, h, w);
	intptr_t r = 0;
	if (kind == 0)
		r = w->child;
	else if (kind == 1)
		r = w->next;
	else if (kind == 2)
		for (r = h; W(r)->next; r = W(r)->next)
			;
	else if (kind == 3) {
		for (int i = 1; i <= nwins && !r; i++)
			if (W(i) && W(i)->owner == h)
				r = i;
	} else if (kind == 4)
		r = active;
	*gch = W(r) ? W(r)->gch : 0;
	return OK;
}

int WL_SendBehind(intptr_t h, intptr_t behind)
{
	WIN *w = W(h);
	if (!w || (behind && !W(behind)))
		return E_HANDLE;
	if (behind == h)
		return OK;
	intptr_t p = w->parent;
	unlink_win(h);
	link_win(h, p, behind);
	layout(p, 0, 0);
	return OK;
}

/* The window loses focus after the new one has it, so that the lost-focus handling sees it. */
int WL_SetFocus(intptr_t h)
{
	TAKE(w, h, w);
	if (!w->vis || !w->enabled)
		return NOPROC;
	intptr_t old = focus;
	if (old != h) {
		focus = h;
		send(old, WM_FOCUS, 0, 0);
		send(h, WM_FOCUS, 1, 0);
	}
	return OK;
}

/* The sibling after s (before it, without fwd) under p, or from 0 the first (the last): siblings
   go in order of their tab index, those with equal ones in child order. */
static intptr_t tab_sibling(intptr_t p, intptr_t s, int fwd)
{
	intptr_t best = 0;
	int past = 0;
	for (intptr_t c = W(p)->child; c; c = W(c)->next) {
		if (c == s) {
			past = 1;
			continue;
		}
		int ti = W(c)->tabindex, d = s ? ti - W(s)->tabindex : 0;
		int in = !s || (fwd ? d > 0 || (d == 0 && past) : d < 0 || (d == 0 && !past));
		if (in && (!best || (fwd ? ti < W(best)->tabindex : ti >= W(best)->tabindex)))
			best = c;
	}
	return best;
}

/* The window after h (before it, without fwd) in the tab order of top's tree, into children when
   nested, never into hidden or disabled ones; 0 past the end. h is top or lies under it. */
static intptr_t tab_step(intptr_t h, intptr_t top, int fwd, int nested)
{
	WIN *w = W(h);
	int open = h == top || (nested && w->vis && w->enabled);
	if (fwd) {
		if (open && w->child)
			return tab_sibling(h, 0, 1);
		for (intptr_t n; h != top; h = W(h)->parent)
			if ((n = tab_sibling(W(h)->parent, h, 1)))
				return n;
		return 0;
	}
	intptr_t s = h == top ? tab_sibling(top, 0, 0) : tab_sibling(w->parent, h, 0);
	if (!s)
		return h == top || w->parent == top ? 0 : w->parent;
	while (nested && W(s)->child && W(s)->vis && W(s)->enabled)
		s = tab_sibling(s, 0, 0);
	return s;
}

/* The focus moves to the first visible, enabled window past h under top that takes input and has
   a tab stop (any such with ignoretab), going round once with wrap. */
int WL_SelectNext(intptr_t h, int fwd, int ignoretab, int nested, int wrap, intptr_t top, int *selected)
{
	if (!W(h) || !W(top))
		return E_HANDLE;
	*selected = 0;
	for (intptr_t c = h, wrapped = 0;;) {
		if (!(c = tab_step(c, top, fwd, nested))) {
			if (!wrap || wrapped++)
				return OK;
			c = top;
			continue;
		}
		WIN *w = W(c);
		if (w->vis && w->enabled && !inputless(w->wnt) && (ignoretab || w->tabstop)) {
			*selected = 1;
			return WL_SetFocus(c);
		}
		if (c == h)
			return OK;
	}
}

int WL_GetFocus(intptr_t h, intptr_t *hf, int *gch)
{
	if (!W(focus))
		return E_NONE;
	*hf = focus;
	*gch = W(focus)->gch;
	return OK;
}

int WL_SetCapture(intptr_t h)
{
	capture = h;
	return OK;
}

int WL_GetCapture(intptr_t h, intptr_t *hc)
{
	if (!W(capture))
		return E_NONE;
	*hc = capture;
	return OK;
}

#define PAIR(get, set, a, b) \
	int WL_##get(intptr_t h, int *x, int *y) { TAKE(w, h, w); *x = w->a, *y = w->b; return OK; } \
	int WL_##set(intptr_t h, int x, int y) { TAKE(w, h, w); w->a = x, w->b = y; return OK; }
PAIR(GetScrollMargin, SetScrollMargin, mx, my)
PAIR(GetScrollPos, SetScrollPos, sx, sy)

/* With layout off, docking and anchoring wait; turning it on lays the children out again. */
int WL_SetDockAnchor(intptr_t h, int on)
{
	TAKE(w, h, w);
	w->layoutoff = !on;
	layout(h, 0, 0);
	return OK;
}

int WL_SetDockAnchorStyle(intptr_t h, int das)
{
	TAKE(w, h, w);
	w->dock = das;
	layout(w->parent, 0, 0);
	return OK;
}

int WL_GetDpi(int *x, int *y)
{
	*x = *y = 96;
	return OK;
}

int WL_GetCursorPos(intptr_t h, PT *pt)
{
	*pt = (PT){0, 0};
	return OK;
}

int WLMISC_GetDesktopArea(RC *rc, int workonly)
{
	*rc = workonly ? work : desk;
	return OK;
}

int WLMISC_GetDoubleClickTime(int *ms)
{
	*ms = 500;
	return OK;
}

int WLMISC_GetMainMenuBarHeight(int *cy)
{
	*cy = 26;
	return OK;
}

int WLMISC_GetSystemMetricsBorder(int *cx, int *cy)
{
	*cx = *cy = 1;
	return OK;
}

/* No mouse button and no modifier key is held. */
int WLMISC_GetKeyState(int *keys)
{
	*keys = 0;
	return OK;
}

/* Entries that keep nothing: painting, drawing handles, redraw suspension, help. */
int AGL_Ok(void)
{
	return OK;
}

/* ---- Controls -------------------------------------------------------------------------------- */

/* The windows whose entries the list calls count and select: list box, combo box, tab control. */
static int is_list(WIN *w)
{
	return w && (w->wnt == WNT_LISTBOX || w->wnt == WNT_COMBOBOX || w->wnt == WNT_TAB);
}

/* A check box notifies a changed check state; a radio button that gets checked unchecks the
   radio buttons beside it, and each that changes notifies. */
static int set_value(intptr_t h, int v)
{
	TAKE(w, h, w);
	if (w->value == v)
		return OK;
	w->value = v;
	if (w->wnt == WNT_RADIOBUTTON) {
		if (v && W(w->parent))
			for (intptr_t c = W(w->parent)->child; c; c = W(c)->next)
				if (c != h && W(c)->wnt == WNT_RADIOBUTTON && W(c)->value)
					set_value(c, 0);
		send(h, WM_RADIO_CHANGED, 0, 0);
	} else if (w->wnt == WNT_CHECKBOX)
		send(h, WM_CHECK_CHANGED, 0, 0);
	return OK;
}

int CTL_BaseButtonGetValue(intptr_t h, int *v)
{
	TAKE(w, h, w);
	*v = w->value;
	return OK;
}

int CTL_BaseButtonSetValue(intptr_t h, int v)
{
	return v < 0 || v > 2 ? E_PARAM : set_value(h, v);
}

/* Check box style and label alignment. */
int CTL_CheckBoxGetStyle(intptr_t h, int *v)
{
	return WL_GetStyle(h, (unsigned *)v);
}

int CTL_CheckBoxSetStyle(intptr_t h, int v)
{
	return WL_SetStyle(h, ~0u, v);
}

int CTL_LabelGetStyle(intptr_t h, int *v)
{
	return CTL_BaseButtonGetValue(h, v);
}

int CTL_LabelSetStyle(intptr_t h, int v)
{
	TAKE(w, h, w);
	w->value = v;
	return OK;
}

int CTL_TextBoxGetInfo(intptr_t h, char *ti)
{
	TAKE(w, h, w);
	info_copy(ti, w->info, *(unsigned *)ti, textinfo);
	return OK;
}

int CTL_TextBoxSetInfo(intptr_t h, const char *ti)
{
	TAKE(w, h, w);
	info_copy(w->info, ti, *(const unsigned *)ti, textinfo);
	sel_clamp(w);
	return OK;
}

/* What a key typed into a text box does, unless its KeyPress handled it: the selection is
   replaced by the character, or backspace takes one away. */
static void type_char(intptr_t h, uint16_t ch)
{
	WIN *w = W(h);
	if (!w || w->wnt != WNT_TEXTBOX || INFO(w, TI_READONLY))
		return;
	int a = INFO(w, TI_SELFIRST), b = INFO(w, TI_SELLAST) + 1, n = w->text.n;
	if (ch == 8 && a == b && a > 0)
		a--;
	int add = ch != 8 && (!INFO(w, TI_LIMIT) || n - (b - a) < INFO(w, TI_LIMIT));
	if (a == b && !add)
		return;
	uint16_t *s = malloc((n + 2) * sizeof(uint16_t));
	memcpy(s, w->text.s, a * sizeof(uint16_t));
	if (add)
		s[a] = ch;
	memcpy(s + a + add, w->text.s + b, (n - b) * sizeof(uint16_t));
	str_set(&w->undo, w->text.s, n);
	str_set(&w->text, s, n - (b - a) + add);
	free(s);
	w->undofirst = INFO(w, TI_SELFIRST), w->undolast = INFO(w, TI_SELLAST);
	INFO(w, TI_SELFIRST) = a + add;
	INFO(w, TI_SELLAST) = a + add - 1;
	INFO(w, TI_DIRTY) = INFO(w, TI_CANUNDO) = 1;
	send(h, WM_TEXTCHANGED, 0, 0);
}

/* The text and selection before the last edit come back, once. */
int CTL_TextBoxUndo(intptr_t h)
{
	TAKE(w, h, w && w->wnt == WNT_TEXTBOX);
	if (!INFO(w, TI_CANUNDO))
		return OK;
	str_set(&w->text, w->undo.s, w->undo.n);
	INFO(w, TI_SELFIRST) = w->undofirst, INFO(w, TI_SELLAST) = w->undolast;
	INFO(w, TI_CANUNDO) = 0;
	send(h, WM_TEXTCHANGED, 0, 0);
	return OK;
}

/* List box and combo box entries: a selection follows its entry when others come or go. */
#define LGET(name, field) int CTL_##name(intptr_t h, int *v) { TAKE(w, h, is_list(w)); *v = w->field; return OK; }
LGET(ListBoxGetCount, nitems)
LGET(ListBoxGetSelIndex, sel)
LGET(ListBoxGetTopIndex, top)
LGET(ComboBoxGetStyle, cbstyle)

int CTL_ComboBoxSetStyle(intptr_t h, int v)
{
	TAKE(w, h, is_list(w));
	w->cbstyle = v;
	return OK;
}

static ITEM *item_insert(ITEM **v, int *n, int i)
{
	*v = realloc(*v, (*n + 1) * sizeof(ITEM));
	memmove(*v + i + 1, *v + i, ((*n)++ - i) * sizeof(ITEM));
	memset(*v + i, 0, sizeof(ITEM));
	return *v + i;
}

static void item_delete(ITEM *v, int *n, int i)
{
	free(v[i].s.s);
	for (int j = 0; j < v[i].nsub; j++)
		free(v[i].sub[j].s);
	free(v[i].sub);
	memmove(v + i, v + i + 1, (--*n - i) * sizeof(ITEM));
}

int CTL_ListBoxInsertEntry(intptr_t h, int i, const uint16_t *s, int cch)
{
	TAKE(w, h, is_list(w));
	if (i < 0 || i > w->nitems)
		return E_PARAM;
	str_set(&item_insert(&w->items, &w->nitems, i)->s, s, cch);
	if (w->sel >= i)
		w->sel++;
	return OK;
}

int CTL_ListBoxSetEntry(intptr_t h, int i, const uint16_t *s, int cch)
{
	TAKE(w, h, is_list(w));
	AT(i, w->nitems);
	str_set(&w->items[i].s, s, cch);
	if (w->wnt == WNT_COMBOBOX && i == w->sel)
		str_set(&w->text, s, cch);
	return OK;
}

int CTL_ListBoxDeleteEntry(intptr_t h, int i)
{
	TAKE(w, h, is_list(w));
	AT(i, w->nitems);
	item_delete(w->items, &w->nitems, i);
	if (w->sel == i)
		w->sel = -1;
	else if (w->sel > i)
		w->sel--;
	if (w->top > 0 && w->top >= w->nitems)
		w->top = w->nitems - 1;
	return OK;
}

/* A changed selection is notified; a combo box shows the selected entry as its text. */
int CTL_ListBoxSetSelIndex(intptr_t h, int i)
{
	TAKE(w, h, is_list(w));
	if (i < -1 || i >= w->nitems)
		return E_PARAM;
	if (i == w->sel)
		return OK;
	w->sel = i;
	if (w->wnt == WNT_COMBOBOX && i >= 0)
		str_set(&w->text, w->items[i].s.s, w->items[i].s.n);
	send(h, WM_LIST_SELCHANGED, 0, 0);
	return OK;
}

int CTL_ListBoxSetTopIndex(intptr_t h, int i)
{
	TAKE(w, h, is_list(w));
	if (i < 0 || (i > 0 && i >= w->nitems))
		return E_PARAM;
	w->top = i;
	return OK;
}

/* The stand-in's user answers a message box with its default button, as the Enter key would. */
int DLG_MessageBox(const uint16_t *caption, const uint16_t *text, int buttons, int icon, int defbtn, int *result)
{
	static const int answers[6][3] = { {1}, {1, 2}, {3, 4, 5}, {6, 7, 2}, {6, 7}, {4, 2} };
	static const int count[6] = {1, 2, 3, 3, 2, 2};
	if (buttons < 0 || buttons > 5)
		return E_PARAM;
	int i = defbtn >> 8;
	*result = answers[buttons][i < count[buttons] ? i : 0];
	return OK;
}

static const RANGE *range_of(WIN *w)
{
	for (const RANGE *r = ranges; w && r->wnt; r++)
		if (r->wnt == w->wnt)
			return r;
	return NULL;
}

/* Scroll bar, progress bar, track bar and up-down info. */
int CTL_RangeGetInfo(intptr_t h, char *info)
{
	TAKE(w, h, range_of(w));
	for (int i = 0; i < range_of(w)->nfields; i++)
		if (*(unsigned *)info & 1u << i)
			memcpy(info + 4 + 4 * i, w->info + 4 + 4 * i, 4);
	return OK;
}

/* A value outside the limits is refused; limits that cross move the other one, and the value is
   kept between them. A changed value is told. */
int CTL_RangeSetInfo(intptr_t h, const char *info)
{
	TAKE(w, h, range_of(w));
	const RANGE *r = range_of(w);
	unsigned mask = *(const unsigned *)info;
	int old = INFO(w, r->val), bit;
	char next[128];
	memcpy(next, w->info, sizeof(next));
	for (int i = 0; i < r->nfields; i++)
		if (mask & 1u << i)
			memcpy(next + 4 + 4 * i, info + 4 + 4 * i, 4);
	int *val = (int *)(next + r->val), *min = (int *)(next + r->min), *max = (int *)(next + r->max);
	bit = 1 << (r->val / 4 - 1);
	if ((mask & bit) && (*val < *min || *val > *max))
		return E_PARAM;
	if (*min > *max) {
		if (mask & 1 << (r->min / 4 - 1))
			*max = *min;
		else
			*min = *max;
	}
	*val = *val < *min ? *min : *val > *max ? *max : *val;
	memcpy(w->info, next, sizeof(next));
	if (*val != old && r->wm)
		send(h, r->wm, 0, 0);
	return OK;
}

/* A user's step: an up-down moves by its increment up (wParam above 0) or down and tells of the
   step with wParam; a scroll bar or track bar moves to wParam. */
static void range_step(intptr_t h, unsigned wm, int wp)
{
	WIN *w = W(h);
	const RANGE *r = range_of(w);
	if (!r || r->wm != wm)
		return;
	int info[6] = {1 << (r->val / 4 - 1)}, v = wp;
	if (wm == 0x8003)
		v = INFO(w, r->val) + (wp > 0 ? INFO(w, 4) : wp < 0 ? -INFO(w, 4) : 0);
	v = v < INFO(w, r->min) ? INFO(w, r->min) : v > INFO(w, r->max) ? INFO(w, r->max) : v;
	info[r->val / 4] = v;
	if (wm != 0x8003)
		CTL_RangeSetInfo(h, (const char *)info);
	else {
		INFO(w, r->val) = v;
		send(h, wm, wp, 0);
	}
}

/* op 0 and 1 read and write MinExtra, 2 and 3 MinSize. */
int CTL_SplitterConfig(intptr_t h, int op, int *v)
{
	TAKE(w, h, w->wnt == WNT_SPLITTER);
	if (op & 1)
		INFO(w, op / 2 * 4) = *v;
	else
		*v = INFO(w, op / 2 * 4);
	return OK;
}

static int cursor;

int CURS_Get(int *id)
{
	*id = cursor;
	return OK;
}

int CURS_Set(int id)
{
	cursor = id;
	return OK;
}

/* ---- Tabs: each has a caption and a page, which fills the tab control; only the selected tab's
   page is shown, and a change of the selected page is told (not a tab that moves the selected
   one along). */

static void tab_show(intptr_t h, int sel)
{
	WIN *w = W(h);
	int old = w->sel;
	w->sel = sel;
	for (int i = 0; i < w->nitems; i++)
		if (W(w->items[i].page))
			W(w->items[i].page)->vis = i == sel;
	if (old != sel)
		send(h, 0x800A, 0, 0);
}

int CTL_TabInsert(intptr_t h, int i)
{
	TAKE(w, h, w->wnt == WNT_TAB);
	if (i < 0 || i > w->nitems)
		return E_PARAM;
	item_insert(&w->items, &w->nitems, i);
	if (w->sel >= i || w->sel < 0)
		w->sel++;
	return OK;
}

int CTL_TabDelete(intptr_t h, int i)
{
	TAKE(w, h, w->wnt == WNT_TAB);
	AT(i, w->nitems);
	item_delete(w->items, &w->nitems, i);
	if (i < w->sel)
		w->sel--;
	else if (i == w->sel) {
		/* The selected page is gone, so the one that follows it is a change. */
		w->sel = -2;
		tab_show(h, i < w->nitems ? i : w->nitems - 1);
	}
	return OK;
}

int CTL_TabSetPage(intptr_t h, int i, intptr_t page)
{
	TAKE(w, h, w->wnt == WNT_TAB && W(page));
	AT(i, w->nitems);
	w->items[i].page = page;
	W(page)->dock = DOCK | SIDES;
	tab_show(h, w->sel);
	return OK;
}

int CTL_TabGetPage(intptr_t h, int i, int *gch)
{
	TAKE(w, h, w->wnt == WNT_TAB);
	AT(i, w->nitems);
	*gch = W(w->items[i].page) ? W(w->items[i].page)->gch : 0;
	return OK;
}

int CTL_TabGetCaption(intptr_t h, int i, uint16_t *buf, int *cch)
{
	TAKE(w, h, w->wnt == WNT_TAB);
	return i < 0 || i >= w->nitems ? E_PARAM : str_get(&w->items[i].s, buf, cch);
}

int CTL_TabSetCaption(intptr_t h, int i, const uint16_t *s, int cch)
{
	TAKE(w, h, w->wnt == WNT_TAB);
	AT(i, w->nitems);
	str_set(&w->items[i].s, s, cch);
	return OK;
}

int CTL_TabSetSelIndex(intptr_t h, int i)
{
	TAKE(w, h, w->wnt == WNT_TAB);
	AT(i, w->nitems);
	tab_show(h, i);
	return OK;
}

/* ---- Dates: the date-time picker's value and the month calendar's selection, within limits ---- */

/* Dates are the local clock's time as 100-nanosecond ticks since 1601 (FILETIME). The window keeps
   the value or selection start and end, the limits, today, the picker's style, calendar font and
   custom format, and the calendar's first day, today flags, largest selection and bolded dates. */
#define DAY 864000000000LL
typedef struct { int64_t value, end, min, max, today; int style, first, showtoday, circle, maxsel, nbold;
		 intptr_t font; int64_t *bold; STR format; } DATES;
enum { WM_DTP_CHANGED = 0x800B, WM_MC_CHANGED = 0x800C };
#define D(w) ((DATES *)(w)->info)

/* The days from 1601-01-01 to the first of the month y-m (m may run past 12). */
static int64_t month_start(int64_t y, int64_t m)
{
	y += (m - 1) / 12;
	m = (m - 1) % 12 + 1;
	y -= m <= 2;
	int64_t era = y / 400, yoe = y - era * 400, doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5;
	return era * 146097 + yoe * 365 + yoe / 4 - yoe / 100 + doy - 584694;
}

static void dates_init(WIN *w)
{
	time_t t = time(NULL);
	struct tm tm;
	localtime_r(&t, &tm);
	int64_t now = ((int64_t)t + tm.tm_gmtoff) * 10000000 + 116444736000000000LL;
	DATES *d = D(w);
	d->today = now - now % DAY;
	d->value = d->end = w->wnt == WNT_MONTHCALENDAR ? d->today : now;
	d->min = month_start(1753, 1) * DAY;
	d->max = month_start(9999, 1) * DAY - 1;
	d->first = 7;			/* Day.Default */
	d->showtoday = d->circle = 1;
	d->maxsel = 7;
}

/* A picker's value or a calendar's selection moves only within the limits; a change is told. */
static int dates_set(intptr_t h, int64_t start, int64_t end)
{
	DATES *d = D(W(h));
	if (start < d->min || end > d->max || start > end)
		return E_PARAM;
	if (start == d->value && end == d->end)
		return OK;
	d->value = start;
	d->end = end;
	send(h, W(h)->wnt == WNT_MONTHCALENDAR ? WM_MC_CHANGED : WM_DTP_CHANGED, 0, 0);
	return OK;
}

/* New limits that cross are refused; the value is moved inside them. */
static int dates_limit(intptr_t h, int64_t min, int64_t max)
{
	DATES *d = D(W(h));
	if (min > max)
		return E_PARAM;
	d->min = min;
	d->max = max;
	int64_t start = d->value < min ? min : d->value > max ? max : d->value;
	int64_t end = d->end < start ? start : d->end > max ? max : d->end;
	return dates_set(h, start, end);
}

/* The picker's info: filetime, operation, calendar font, style, colour, custom format length. */
typedef struct { int64_t ft; int op; intptr_t font; int style, clr[2], cch; } DTPINFO;

int CTL_DateTimePickerGetInfo(intptr_t h, DTPINFO *info, uint16_t *format)
{
	TAKE(w, h, w->wnt == WNT_DATETIMEPICKER);
	DATES *d = D(w);
	int64_t ft[] = {d->value, d->min, d->max};
	if (info->op <= 2)
		info->ft = ft[info->op];
	else if (info->op == 3)
		info->style = d->style;
	else if (info->op == 4)
		info->font = d->font;
	else if (info->op == 6)
		info->cch = d->format.s ? d->format.n : -1;
	else if (info->op == 5 && format && d->format.s)
		str_get(&d->format, format, &info->cch);
	return OK;
}

int CTL_DateTimePickerSetInfo(intptr_t h, const DTPINFO *info, const uint16_t *format)
{
	TAKE(w, h, w->wnt == WNT_DATETIMEPICKER);
	DATES *d = D(w);
	switch (info->op) {
	case 0:
		return dates_set(h, info->ft, info->ft);
	case 1:
	case 2:
		return dates_limit(h, info->op == 1 ? info->ft : d->min, info->op == 2 ? info->ft : d->max);
	case 3:
		d->style = info->style;
		break;
	case 4:
		d->font = info->font;
		break;
	case 5:
		free(d->format.s);
		d->format = (STR){0};
		if (info->cch >= 0)
			str_set(&d->format, format, info->cch);
	}
	return OK;
}

/* The calendar's info: filetime, operation, today, today circle, visible, parameter. */
typedef struct { int64_t ft; int op, today, circle, visible, param; } MCINFO;

int CTL_MonthCalendarGetInfo(intptr_t h, MCINFO *info, int64_t *fts)
{
	TAKE(w, h, w->wnt == WNT_MONTHCALENDAR);
	DATES *d = D(w);
	int64_t ft[] = {d->value, d->end, d->min, d->max, d->today};
	int param[] = {d->first, 0, 0, d->maxsel, d->nbold};
	if (info->op <= 4)
		info->ft = ft[info->op];
	else if (info->op == 5 || (info->op >= 8 && info->op <= 9))
		info->param = param[info->op - 5];
	info->today = d->showtoday;
	info->circle = d->circle;
	if (info->op == 10 && fts)
		memcpy(fts, d->bold, (info->param < d->nbold ? info->param : d->nbold) * sizeof(int64_t));
	if (info->op == 11 && fts) {
		/* The month of the selection's start. */
		int64_t day = d->value / DAY, y = 1601 + day / 366, m = 1;
		while (month_start(y + 1, 1) <= day)
			y++;
		while (month_start(y, m + 1) <= day)
			m++;
		fts[0] = month_start(y, m) * DAY;
		fts[1] = month_start(y, m + 1) * DAY - DAY;
	}
	return OK;
}

int CTL_MonthCalendarSetInfo(intptr_t h, const MCINFO *info, const int64_t *fts)
{
	TAKE(w, h, w->wnt == WNT_MONTHCALENDAR);
	DATES *d = D(w);
	int64_t day = info->ft - info->ft % DAY;
	switch (info->op) {
	case 0:
		return dates_set(h, day, d->end < day ? day : d->end);
	case 1:
		return dates_set(h, d->value > day ? day : d->value, day);
	case 2:
	case 3:
		return dates_limit(h, info->op == 2 ? day : d->min, info->op == 3 ? day : d->max);
	case 4:
		d->today = day;
		break;
	case 5:
		d->first = info->param;
		break;
	case 6:
		d->showtoday = info->today;
		break;
	case 7:
		d->circle = info->circle;
		break;
	case 8:
		if (info->param < 1)
			return E_PARAM;
		d->maxsel = info->param;
		break;
	case 10:
		d->nbold = info->param > 0 ? info->param : 0;
		d->bold = realloc(d->bold, (d->nbold + 1) * sizeof(int64_t));
		memcpy(d->bold, fts, d->nbold * sizeof(int64_t));
	}
	return OK;
}

/* ---- Tree views: nodes under the tree or under each other, one of them selected -------------- */

/* The tree's info: mask, redraw, check boxes, indent, lines, plus/minus, root lines, image list,
   selected node. A node's: mask, checked, expanded, selected, image, selected image, colours. */
enum { TN_CHECKED = 4, TN_EXPANDED = 8, TN_SELECTED = 12 };
enum { WM_TV_SELCHANGED = 0x8200, WM_TV_CHECKCHANGED = 0x8201, WM_TV_EXPANDING = 0x8202, WM_TV_EXPANDED = 0x8203 };
static const FLD tvinfo[] = { {1, 4, 4}, {2, 8, 4}, {4, 12, 4}, {8, 16, 4}, {0x10, 20, 4}, {0x20, 24, 4},
	{0x40, 32, 8}, {0x80, 40, 8}, {0} };
static const FLD tninfo[] = { {1, 4, 4}, {2, 8, 4}, {4, 12, 4}, {8, 16, 4}, {0x10, 20, 4}, {0x20, 24, 8},
	{0x40, 32, 8}, {0} };

typedef struct { int live; intptr_t tree, parent; STR text; char info[40]; } NODE;
static NODE *nodes;
static int nnodes;

static NODE *N(intptr_t h)
{
	return h > 0 && h <= nnodes && nodes[h - 1].live && W(nodes[h - 1].tree) ? &nodes[h - 1] : NULL;
}

#define NINFO(n, off) (*(int *)((n)->info + (off)))

/* A new selection is told with how it came about (1 mouse, 2 keyboard, 0 the program). */
static void tree_select(intptr_t tree, intptr_t node, int action)
{
	WIN *w = W(tree);
	if (*(intptr_t *)(w->info + TV_SELNODE) == node)
		return;
	*(intptr_t *)(w->info + TV_SELNODE) = node;
	send(tree, WM_TV_SELCHANGED, action, node);
}

/* Expanding (2) or collapsing (1) a node asks the tree first, which may refuse. */
static void node_expand(intptr_t node, int dir)
{
	NODE *n = N(node);
	if (!n || NINFO(n, TN_EXPANDED) == (dir == 2))
		return;
	if (send(n->tree, WM_TV_EXPANDING, dir, node) != OK || !N(node))
		return;
	NINFO(N(node), TN_EXPANDED) = dir == 2;
	send(N(node)->tree, WM_TV_EXPANDED, dir, node);
}

static void node_check(intptr_t node, int on, int action)
{
	NODE *n = N(node);
	if (n && NINFO(n, TN_CHECKED) != on) {
		NINFO(n, TN_CHECKED) = on;
		send(n->tree, WM_TV_CHECKCHANGED, action, node);
	}
}

int CTL_TreeViewGet(intptr_t h, char *info)
{
	TAKE(w, h, w->wnt == WNT_TREEVIEW);
	info_copy(info, w->info, *(unsigned *)info, tvinfo);
	return OK;
}

int CTL_TreeViewSet(intptr_t h, const char *info)
{
	TAKE(w, h, w->wnt == WNT_TREEVIEW);
	unsigned mask = *(const unsigned *)info;
	intptr_t sel = *(const intptr_t *)(info + TV_SELNODE);
	if ((mask & 0x80) && sel && (!N(sel) || N(sel)->tree != h))
		return E_PARAM;
	info_copy(w->info, info, mask & ~0x80u, tvinfo);
	if (mask & 0x80)
		tree_select(h, sel, 0);
	return OK;
}

/* A node goes after prev among its parent's children; the order is the managed side's. */
int CTL_TreeNodeInsert(intptr_t h, intptr_t parent, intptr_t prev, const char *info, const uint16_t *s,
		       int cch, const char *fore, const char *back, intptr_t *node)
{
	TAKE(w, h, w->wnt == WNT_TREEVIEW && (!parent || N(parent)));
	nodes = realloc(nodes, ++nnodes * sizeof(NODE));
	NODE *n = &nodes[nnodes - 1];
	*n = (NODE){1, h, parent};
	memcpy(n->info, info, sizeof(n->info));
	NINFO(n, TN_EXPANDED) = NINFO(n, TN_SELECTED) = 0;
	str_set(&n->text, s, cch);
	*node = nnodes;
	return OK;
}

int CTL_TreeNodeRemove(intptr_t node)
{
	NODE *n = N(node);
	if (!n)
		return E_HANDLE;
	WIN *w = W(n->tree);
	if (*(intptr_t *)(w->info + TV_SELNODE) == node)
		*(intptr_t *)(w->info + TV_SELNODE) = 0;
	free(n->text.s);
	n->live = 0;
	return OK;
}

int CTL_TreeNodeGet(intptr_t node, char *info)
{
	NODE *n = N(node);
	if (!n)
		return E_HANDLE;
	NINFO(n, TN_SELECTED) = *(intptr_t *)(W(n->tree)->info + TV_SELNODE) == node;
	info_copy(info, n->info, *(unsigned *)info, tninfo);
	return OK;
}

/* Checking and expanding go the way the user's would, and are told; collapsing is not. */
int CTL_TreeNodeSet(intptr_t node, const char *info)
{
	NODE *n = N(node);
	if (!n)
		return E_HANDLE;
	unsigned mask = *(const unsigned *)info;
	info_copy(n->info, info, mask & ~7u, tninfo);
	if (mask & 1)
		node_check(node, *(const int *)(info + TN_CHECKED) != 0, 0);
	if ((mask & 2) && *(const int *)(info + TN_EXPANDED))
		node_expand(node, 2);
	else if ((mask & 2) && N(node))
		NINFO(N(node), TN_EXPANDED) = 0;
	if ((mask & 4) && *(const int *)(info + TN_SELECTED) && N(node))
		tree_select(N(node)->tree, node, 0);
	return OK;
}

int CTL_TreeNodeSetText(intptr_t node, const uint16_t *s, int cch)
{
	if (!N(node))
		return E_HANDLE;
	str_set(&N(node)->text, s, cch);
	return OK;
}

int CTL_TreeNodeGetHandle(intptr_t node, intptr_t *handle)
{
	if (!N(node))
		return E_HANDLE;
	*handle = node;
	return OK;
}

/* The nodes above it are expanded, from the top down. */
static void expand_above(intptr_t node)
{
	if (N(node) && N(N(node)->parent)) {
		expand_above(N(node)->parent);
		node_expand(N(node)->parent, 2);
	}
}

int CTL_TreeNodeEnsureVisible(intptr_t node)
{
	if (!N(node))
		return E_HANDLE;
	expand_above(node);
	return OK;
}

/* ---- List views: items with subitems, an image, a state and a check; columns ------------------ */

/* An item's state: 1 focused, 2 selected. The view's info: mask, view, header style, activation,
   redraw, grid lines, full row, check boxes. */
enum { LI_IMAGE = 0, LI_STATE = 4, LI_CHECKED = 8, LC_FMT = 0, LC_WIDTH = 4 };
enum { LV_ACTIVATION = 12, LV_CHECKBOXES = 28, WM_LV_CLICK = 0x8100, WM_LV_COLUMN_CLICK = 0x8101, WM_LV_CHECK_CHANGED = 0x8103,
       WM_LV_DOUBLE_CLICK = 0x8104, WM_LV_ACTIVATE = 0x8105, WM_LV_CHANGING = 0x8107 };
typedef struct { int mask, item, sub, state, statemask, image; } LVITEM;
typedef struct { int mask, fmt, cx, sub, order; } LVCOLUMN;
#define IINFO(it, off) (*(int *)((it)->info + (off)))

static ITEM *lv_item(WIN *w, int i)
{
	return w && w->wnt == WNT_LISTVIEW && i >= 0 && i < w->nitems ? &w->items[i] : NULL;
}

static STR *lv_text(WIN *w, int fitem, int i, int sub)
{
	if (!fitem)
		return w->wnt == WNT_LISTVIEW && i >= 0 && i < w->ncols ? &w->cols[i].s : NULL;
	ITEM *it = lv_item(w, i);
	if (!it || sub < 0)
		return NULL;
	if (sub == 0)
		return &it->s;
	if (sub > it->nsub) {
		it->sub = realloc(it->sub, sub * sizeof(STR));
		memset(it->sub + it->nsub, 0, (sub - it->nsub) * sizeof(STR));
		it->nsub = sub;
	}
	return &it->sub[sub - 1];
}

/* An item goes in at its index; one with a subitem index sets that subitem's text. */
int CTL_ListViewInsertItem(intptr_t h, const LVITEM *lvi, const uint16_t *s, int cch)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	if (lvi->sub > 0) {
		STR *t = lv_text(w, 1, lvi->item, lvi->sub);
		if (!t)
			return E_PARAM;
		str_set(t, s, cch);
		return OK;
	}
	int i = lvi->item < 0 || lvi->item > w->nitems ? w->nitems : lvi->item;
	ITEM *it = item_insert(&w->items, &w->nitems, i);
	str_set(&it->s, s, cch);
	IINFO(it, LI_IMAGE) = lvi->mask & 2 ? lvi->image : -1;
	IINFO(it, LI_STATE) = lvi->mask & 4 ? lvi->state & lvi->statemask : 0;
	return OK;
}

int CTL_ListViewDeleteItem(intptr_t h, int all, int i)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	if (!all && !lv_item(w, i))
		return E_PARAM;
	if (!all)
		item_delete(w->items, &w->nitems, i);
	while (all && w->nitems > 0)
		item_delete(w->items, &w->nitems, 0);
	return OK;
}

int CTL_ListViewGetItem(intptr_t h, LVITEM *lvi)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	ITEM *it = lv_item(w, lvi->item);
	if (!it)
		return E_PARAM;
	if (lvi->mask & 2)
		lvi->image = IINFO(it, LI_IMAGE);
	if (lvi->mask & 4)
		lvi->state = IINFO(it, LI_STATE) & lvi->statemask;
	return OK;
}

/* One item at most holds the focus. */
int CTL_ListViewSetItem(intptr_t h, const LVITEM *lvi)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	ITEM *it = lv_item(w, lvi->item);
	if (!it)
		return E_PARAM;
	if (lvi->mask & 2)
		IINFO(it, LI_IMAGE) = lvi->image;
	if (lvi->mask & 4) {
		if (lvi->statemask & lvi->state & 1)
			for (int i = 0; i < w->nitems; i++)
				IINFO(&w->items[i], LI_STATE) &= ~1;
		IINFO(it, LI_STATE) = (IINFO(it, LI_STATE) & ~lvi->statemask) | (lvi->state & lvi->statemask);
	}
	return OK;
}

int CTL_ListViewGetText(intptr_t h, int fitem, int i, int sub, uint16_t *buf, int *cch)
{
	TAKE(w, h, w);
	STR *t = lv_text(w, fitem, i, sub);
	return t ? str_get(t, buf, cch) : E_PARAM;
}

int CTL_ListViewSetText(intptr_t h, int fitem, int i, int sub, const uint16_t *s, int cch)
{
	TAKE(w, h, w);
	STR *t = lv_text(w, fitem, i, sub);
	if (!t)
		return E_PARAM;
	str_set(t, s, cch);
	return OK;
}

int CTL_ListViewGetCheckState(intptr_t h, int i, int *on)
{
	TAKE(w, h, w);
	if (!lv_item(w, i))
		return E_PARAM;
	*on = IINFO(lv_item(w, i), LI_CHECKED);
	return OK;
}

/* A change of check is asked first (wParam the new state), which may refuse it, then told. */
int CTL_ListViewSetCheckState(intptr_t h, int i, int on)
{
	TAKE(w, h, w);
	if (!lv_item(w, i))
		return E_PARAM;
	on = on != 0;
	if (IINFO(lv_item(w, i), LI_CHECKED) == on || send(h, WM_LV_CHANGING, on, i) != OK || !lv_item(W(h), i))
		return OK;
	IINFO(lv_item(W(h), i), LI_CHECKED) = on;
	send(h, WM_LV_CHECK_CHANGED, on, i);
	return OK;
}

int CTL_ListViewGetSelectedCount(intptr_t h, int *n)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	*n = 0;
	for (int i = 0; i < w->nitems; i++)
		*n += (IINFO(&w->items[i], LI_STATE) & 2) != 0;
	return OK;
}

int CTL_ListViewGetSelectedIndicies(intptr_t h, int *rg, int n)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	for (int i = 0, j = 0; i < w->nitems && j < n; i++)
		if (IINFO(&w->items[i], LI_STATE) & 2)
			rg[j++] = i;
	return OK;
}

int CTL_ListViewGetFocusedItemIndex(intptr_t h, int *i)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	for (*i = w->nitems - 1; *i >= 0 && !(IINFO(&w->items[*i], LI_STATE) & 1); --*i)
		;
	return OK;
}

int CTL_ListViewGetItemCount(intptr_t h, int *n)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	*n = w->nitems;
	return OK;
}

int CTL_ListViewGetColumnCount(intptr_t h, int *n)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	*n = w->ncols;
	return OK;
}

/* Text is taken as 8 pixels a character, with 12 for the margins. */
int CTL_ListViewGetStringWidth(intptr_t h, const uint16_t *s, int cch, int *cx)
{
	*cx = 8 * cch + 12;
	return OK;
}

static void column_set(ITEM *c, const LVCOLUMN *col)
{
	if (col->mask & 1)
		IINFO(c, LC_FMT) = col->fmt;
	if (col->mask & 2)
		IINFO(c, LC_WIDTH) = col->cx;
}

int CTL_ListViewInsertColumn(intptr_t h, int i, const LVCOLUMN *col, const uint16_t *s, int cch)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	if (i < 0 || i > w->ncols)
		return E_PARAM;
	ITEM *c = item_insert(&w->cols, &w->ncols, i);
	str_set(&c->s, s, cch);
	column_set(c, col);
	return OK;
}

int CTL_ListViewDeleteColumn(intptr_t h, int i)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	AT(i, w->ncols);
	item_delete(w->cols, &w->ncols, i);
	return OK;
}

int CTL_ListViewGetColumn(intptr_t h, int i, LVCOLUMN *col)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	AT(i, w->ncols);
	col->fmt = IINFO(&w->cols[i], LC_FMT);
	col->cx = IINFO(&w->cols[i], LC_WIDTH);
	return OK;
}

int CTL_ListViewSetColumn(intptr_t h, int i, const LVCOLUMN *col)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	AT(i, w->ncols);
	column_set(&w->cols[i], col);
	return OK;
}

/* -1 fits the widest text of the column, -2 its header. */
int CTL_ListViewAutosizeColumn(intptr_t h, int i, int how)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	AT(i, w->ncols);
	int n = how == -1 ? 0 : w->cols[i].s.n;
	for (int j = 0; how == -1 && j < w->nitems; j++)
		if (lv_text(w, 1, j, i)->n > n)
			n = lv_text(w, 1, j, i)->n;
	IINFO(&w->cols[i], LC_WIDTH) = 8 * n + 12;
	return OK;
}

int CTL_ListViewSetStyleEx(intptr_t h, const char *style)
{
	TAKE(w, h, w->wnt == WNT_LISTVIEW);
	memcpy(w->info + 4, style + 4, 28);
	return OK;
}

/* A tap selects the item alone and gives it the focus; a tap activates it where activation is one
   click, a double tap where it is not. A tap on a check box changes the check. */
static void listview_input(intptr_t h, unsigned wm, int i)
{
	WIN *w = W(h);
	if (wm == WM_LV_CHECK_CHANGED) {
		if (lv_item(w, i) && INFO(w, LV_CHECKBOXES))
			CTL_ListViewSetCheckState(h, i, !IINFO(lv_item(w, i), LI_CHECKED));
		return;
	}
	if ((wm == WM_LV_CLICK || wm == WM_LV_DOUBLE_CLICK) && lv_item(w, i)) {
		for (int j = 0; j < w->nitems; j++)
			IINFO(&w->items[j], LI_STATE) = j == i ? 3 : 0;
	} else if (wm != WM_LV_COLUMN_CLICK && wm != WM_LV_ACTIVATE)
		return;
	int one = INFO(w, LV_ACTIVATION) == 1;
	send(h, wm, 0, i);
	if ((wm == WM_LV_CLICK && one) || (wm == WM_LV_DOUBLE_CLICK && !one))
		send(h, WM_LV_ACTIVATE, 0, i);
}

/* ---- Tool bars: buttons with their info struct; image lists ---------------------------------- */

/* A button's info: mask, style, shown, enabled, pushed, image, drop-down menu; a new one is a
   shown, enabled push button without an image. */
enum { TB_STYLE = 4, TB_VISIBLE = 8, TB_ENABLE = 12, TB_PUSH = 16, TB_IMAGE = 20, TB_MENU = 24 };
static const FLD tbinfo[] = { {1, 4, 4}, {2, 8, 4}, {4, 12, 4}, {8, 16, 4}, {0x10, 20, 4}, {0x20, 24, 8}, {0} };

int CTL_ToolBarInsertButton(intptr_t h, int i)
{
	TAKE(w, h, w->wnt == WNT_TOOLBAR);
	if (i < 0 || i > w->nitems)
		return E_PARAM;
	char *info = item_insert(&w->items, &w->nitems, i)->info;
	*(int *)(info + TB_STYLE) = *(int *)(info + TB_VISIBLE) = *(int *)(info + TB_ENABLE) = 1;
	*(int *)(info + TB_IMAGE) = -2;
	return OK;
}

int CTL_ToolBarDeleteButton(intptr_t h, int i)
{
	TAKE(w, h, w->wnt == WNT_TOOLBAR);
	AT(i, w->nitems);
	item_delete(w->items, &w->nitems, i);
	return OK;
}

int CTL_ToolBarGetButtonInfo(intptr_t h, int i, char *info)
{
	TAKE(w, h, w->wnt == WNT_TOOLBAR);
	AT(i, w->nitems);
	info_copy(info, w->items[i].info, *(unsigned *)info, tbinfo);
	return OK;
}

int CTL_ToolBarSetButtonInfo(intptr_t h, int i, const char *info)
{
	TAKE(w, h, w->wnt == WNT_TOOLBAR);
	AT(i, w->nitems);
	info_copy(w->items[i].info, info, *(const unsigned *)info, tbinfo);
	return OK;
}

int CTL_ToolBarSetButtonToolTip(intptr_t h, int i, const uint16_t *s, int cch)
{
	TAKE(w, h, w->wnt == WNT_TOOLBAR);
	AT(i, w->nitems);
	str_set(&w->items[i].s, s, cch);
	return OK;
}

/* A click on a shown, enabled button: a toggle button changes its pushed state first. */
static void toolbar_click(intptr_t h, int i)
{
	WIN *w = W(h);
	if (w->wnt != WNT_TOOLBAR || i < 0 || i >= w->nitems)
		return;
	char *info = w->items[i].info;
	if (!*(int *)(info + TB_VISIBLE) || !*(int *)(info + TB_ENABLE))
		return;
	if (*(int *)(info + TB_STYLE) == 2)
		*(int *)(info + TB_PUSH) = !*(int *)(info + TB_PUSH);
	send(h, WM_BUTTON_CLICKED, i, 0);
}

/* Image lists keep how many images they hold and at what size; nothing is drawn. */
typedef struct { int live, cx, cy, n; } IMGLIST;
static IMGLIST *imls;
static int nimls;

static IMGLIST *IL(intptr_t h)
{
	return h > 0 && h <= nimls && imls[h - 1].live ? &imls[h - 1] : NULL;
}

int IML_Create(intptr_t *h, int cx, int cy)
{
	imls = realloc(imls, ++nimls * sizeof(IMGLIST));
	imls[nimls - 1] = (IMGLIST){1, cx, cy};
	*h = nimls;
	return OK;
}

int IML_Recreate(intptr_t h, int cx, int cy)
{
	if (!IL(h))
		return E_HANDLE;
	IL(h)->cx = cx;
	IL(h)->cy = cy;
	return OK;
}

int IML_AddEntry(intptr_t h, intptr_t image)
{
	if (!IL(h) || !image)
		return IL(h) ? E_PARAM : E_HANDLE;
	IL(h)->n++;
	return OK;
}

/* Index -1 removes them all. */
int IML_RemoveEntry(intptr_t h, int i)
{
	if (!IL(h))
		return E_HANDLE;
	if (i < -1 || i >= IL(h)->n)
		return E_PARAM;
	IL(h)->n = i == -1 ? 0 : IL(h)->n - 1;
	return OK;
}

int IML_Draw(intptr_t h, int i, intptr_t dest)
{
	return !IL(h) ? E_HANDLE : i < 0 || i >= IL(h)->n ? E_PARAM : OK;
}

int IML_Destroy(intptr_t h)
{
	if (!IL(h))
		return E_HANDLE;
	IL(h)->live = 0;
	return OK;
}

int IML_GetHandle(intptr_t h, intptr_t *himl)
{
	if (!IL(h))
		return E_HANDLE;
	*himl = h;
	return OK;
}

/* ---- Menus: a main menu bar of a form, context menus and their entries ------------------- */

typedef struct { int live, kind, check, enable; intptr_t parent; STR text; } MENU;
enum { MNT_MAINMENUBAR = 1, MNT_CONTEXTMENUBAR = 2, MNT_FLOATING = 6 };
static MENU *menus;
static int nmenus, floatdone;
static intptr_t floating;

static MENU *M(intptr_t h)
{
	return h > 0 && h <= nmenus && menus[h - 1].live ? &menus[h - 1] : NULL;
}

static int menu_new(int kind, intptr_t parent, intptr_t *h)
{
	menus = realloc(menus, ++nmenus * sizeof(MENU));
	menus[nmenus - 1] = (MENU){1, kind, 0, 1, parent};
	*h = nmenus;
	return OK;
}

int ML_CreateMainMenu(intptr_t hwn, intptr_t *h)
{
	return W(hwn) ? menu_new(MNT_MAINMENUBAR, 0, h) : E_HANDLE;
}

int ML_CreateContextMenu(intptr_t *h)
{
	return menu_new(MNT_CONTEXTMENUBAR, 0, h);
}

int ML_InsertEntry(intptr_t parent, int kind, int index, intptr_t *h)
{
	return M(parent) ? menu_new(kind, parent, h) : E_HANDLE;
}

int ML_Destroy(intptr_t h)
{
	if (!M(h))
		return E_HANDLE;
	free(M(h)->text.s);
	*M(h) = (MENU){0};
	return OK;
}

int ML_SetEntryText(intptr_t h, const uint16_t *s, int cch)
{
	if (!M(h))
		return E_HANDLE;
	str_set(&M(h)->text, s, cch);
	return OK;
}

/* The mask (1 check, 2 enable) names the fields that count. */
int ML_SetEntryInfo(intptr_t h, const int *info)
{
	if (!M(h))
		return E_HANDLE;
	if (info[0] & 1)
		M(h)->check = info[1];
	if (info[0] & 2)
		M(h)->enable = info[2];
	return OK;
}

/* A shown context menu waits for the user to pick an entry or to cancel (entry 0). */
int ML_ShowContextMenu(intptr_t h, intptr_t hwn, int x, int y)
{
	if (!M(h) || !W(hwn))
		return E_HANDLE;
	floating = h;
	floatdone = 0;
	send(hwn, 0x8008, h, MNT_FLOATING);
	while (!floatdone && !quitmain && M(h))
		pump(1);
	floating = 0;
	return OK;
}

/* What the user picks in a menu reaches the window with the kind of its menu in lParam, or, on a
   tool bar, the index of the button whose menu it is. An entry that is off, or under one that is
   off, does nothing. */
static void menu_input(intptr_t hwn, unsigned wm, intptr_t entry)
{
	intptr_t root = entry;
	int on = 1;
	for (; M(root) && M(root)->parent; root = M(root)->parent)
		on &= M(root)->enable;
	if (wm == 0x8007 && (root == floating || !entry))
		floatdone = 1;
	if (!M(entry) || (wm == 0x8007 && !on))
		return;
	int lp = root == floating ? MNT_FLOATING : M(root)->kind;
	WIN *w = W(hwn);
	for (int i = 0; w && w->wnt == WNT_TOOLBAR && i < w->nitems; i++)
		if (*(intptr_t *)(w->items[i].info + TB_MENU) == root)
			lp = i;
	send(hwn, wm, entry, lp);
}

/* ---- The clipboard: named formats, each holding the bytes last put there ------------------ */

static STR clipname[64];
static char *clipdata[64];
static int clipsize[64], nclip;

static uint16_t lower(uint16_t c)
{
	return c >= 'A' && c <= 'Z' ? c + 32 : c;
}

/* Names match without regard to the case of ASCII letters; a new name is registered. */
int CLIP_GetFormatFromString(const uint16_t *name, int *fmt)
{
	int n = 0;
	while (name[n])
		n++;
	for (int i = 0; i < nclip; i++) {
		int j = 0;
		while (j < n && j < clipname[i].n && lower(name[j]) == lower(clipname[i].s[j]))
			j++;
		if (j == n && j == clipname[i].n) {
			*fmt = i + 1;
			return OK;
		}
	}
	if (nclip == 64)
		return E_PARAM;
	str_set(&clipname[nclip], name, n);
	*fmt = ++nclip;
	return OK;
}

int CLIP_GetStringFromFormat(int fmt, uint16_t *buf, int *cch)
{
	return fmt < 1 || fmt > nclip ? E_PARAM : str_get(&clipname[fmt - 1], buf, cch);
}

/* The formats that hold data, in the order they were registered. */
int CLIP_GetClipboardFormats(int *cfmt, int *fmts)
{
	int n = 0;
	for (int i = 0; i < nclip && (!fmts || n < *cfmt); i++)
		if (clipdata[i]) {
			if (fmts)
				fmts[n] = i + 1;
			n++;
		}
	*cfmt = n;
	return OK;
}

int CLIP_GetData(int fmt, int *cb, char *buf)
{
	if (fmt < 1 || fmt > nclip)
		return E_PARAM;
	if (!buf)
		*cb = clipdata[fmt - 1] ? clipsize[fmt - 1] : 0;
	else {
		if (*cb > clipsize[fmt - 1])
			*cb = clipsize[fmt - 1];
		memcpy(buf, clipdata[fmt - 1], *cb);
	}
	return OK;
}

/* TABLERESET (-1) empties the clipboard; CLOSE (-2) ends a round of SetData. */
int CLIP_SetData(int fmt, int cb, const char *data)
{
	if (fmt == -1)
		for (int i = 0; i < nclip; i++) {
			free(clipdata[i]);
			clipdata[i] = NULL;
		}
	if (fmt < 0)
		return OK;
	if (fmt > nclip || cb < 0)
		return E_PARAM;
	free(clipdata[fmt - 1]);
	clipdata[fmt - 1] = malloc(cb + 1);
	memcpy(clipdata[fmt - 1], data, cb);
	clipsize[fmt - 1] = cb;
	return OK;
}

/* ---- Web browser: nothing is fetched or shown; it keeps its history and tells of each step ---- */

/* The info: mask, action, offline, script errors suppressed, busy, ready state, can go back, can
   go forward, document loaded. The history's entries are items, the current one sel; the URL of
   the step being told is the window's text, its frame a static. */
enum { WB_STATE = 20, WB_BACK = 24, WB_FORWARD = 28, WB_LOADED = 32, WB_ABORT = 0x1001 };
enum { WM_WB_COMPLETED = 0x8030, WM_WB_NAVIGATING = 0x8031, WM_WB_NAVIGATED = 0x8032, WM_WB_BACK = 0x8033,
       WM_WB_FORWARD = 0x8034 };
static STR evframe;

/* Going to entry i of the history, or to a new URL that replaces what lay ahead (i -1). */
static int browse(intptr_t h, int i, const uint16_t *url, int cch, const uint16_t *frame, int cchframe)
{
	WIN *w = W(h);
	if (i >= 0)
		url = w->items[i].s.s, cch = w->items[i].s.n;
	str_set(&w->text, url, cch);
	str_set(&evframe, frame, cchframe);
	if (send(h, WM_WB_NAVIGATING, 0, 0) == WB_ABORT || !(w = W(h)))
		return WB_ABORT;
	int back = w->sel > 0, forward = w->sel < w->nitems - 1;
	if (i < 0) {
		while (w->nitems > w->sel + 1)
			item_delete(w->items, &w->nitems, w->nitems - 1);
		str_set(&item_insert(&w->items, &w->nitems, w->nitems)->s, w->text.s, w->text.n);
		i = w->nitems - 1;
	}
	w->sel = i;
	INFO(w, WB_STATE) = 4;	/* Complete */
	INFO(w, WB_LOADED) = 1;
	INFO(w, WB_BACK) = w->sel > 0;
	INFO(w, WB_FORWARD) = w->sel < w->nitems - 1;
	if (INFO(w, WB_BACK) != back)
		send(h, WM_WB_BACK, 0, 0);
	if (W(h) && INFO(W(h), WB_FORWARD) != forward)
		send(h, WM_WB_FORWARD, 0, 0);
	send(h, WM_WB_NAVIGATED, 0, 0);
	send(h, WM_WB_COMPLETED, 0, 0);
	return OK;
}

int CTL_WebBrowserSetUrl(intptr_t h, const uint16_t *url, int cch, const uint16_t *frame, int cchframe)
{
	TAKE(w, h, w->wnt == WNT_WEBBROWSER);
	return browse(h, -1, url, cch, frame, cchframe);
}

int CTL_WebBrowserGetInfo(intptr_t h, char *info)
{
	TAKE(w, h, w->wnt == WNT_WEBBROWSER);
	for (int i = 0; i < 8; i++)
		if (*(unsigned *)info & 1u << i)
			memcpy(info + 4 + 4 * i, w->info + 4 + 4 * i, 4);
	return OK;
}

/* Back and forward move in the history, or are refused (WB_ABORT) at its ends; refresh tells of
   the document again. */
int CTL_WebBrowserSetInfo(intptr_t h, const int *info)
{
	TAKE(w, h, w->wnt == WNT_WEBBROWSER);
	if (info[0] & 4)
		INFO(w, 12) = info[3];
	if (!(info[0] & 1) || info[1] == 4)
		return OK;
	int i = w->sel + (info[1] == 1 ? -1 : info[1] == 2 ? 1 : 0);
	if (i < 0 || i >= w->nitems)
		return WB_ABORT;
	if (info[1] == 3) {
		str_set(&w->text, w->items[i].s.s, w->items[i].s.n);
		send(h, WM_WB_COMPLETED, 0, 0);
		return OK;
	}
	return browse(h, i, NULL, 0, NULL, 0);
}

int CTL_WebBrowserGetUrl(intptr_t h, uint16_t *buf, int *cch)
{
	TAKE(w, h, w->wnt == WNT_WEBBROWSER);
	static const STR none;
	return str_get(w->sel < 0 ? &none : &w->items[w->sel].s, buf, cch);
}

int CTL_WebBrowserGetEventFrame(intptr_t h, uint16_t *buf, int *cch)
{
	TAKE(w, h, w->wnt == WNT_WEBBROWSER);
	return str_get(&evframe, buf, cch);
}

/* ---- Open and save file dialogs: the file name, filter, folder and filter index they show ----- */

typedef struct { int live, type, index; STR text[3]; } FILEDLG;	/* file name, filter, folder */
static FILEDLG *dlgs;
static int ndlgs;

static FILEDLG *FD(intptr_t h)
{
	return h > 0 && h <= ndlgs && dlgs[h - 1].live ? &dlgs[h - 1] : NULL;
}

int DLG_OpenSaveCreate(int type, intptr_t *h)
{
	dlgs = realloc(dlgs, ++ndlgs * sizeof(FILEDLG));
	dlgs[ndlgs - 1] = (FILEDLG){1, type, 1};
	*h = ndlgs;
	return OK;
}

int DLG_OpenSaveDestroy(intptr_t h)
{
	if (!FD(h))
		return E_HANDLE;
	for (int i = 0; i < 3; i++)
		free(FD(h)->text[i].s);
	FD(h)->live = 0;
	return OK;
}

/* The info's mask (1 file name, 2 filter, 4 folder) names the string. */
int DLG_OpenSaveGetInfo(intptr_t h, uint16_t *buf, int *cch, const int *info)
{
	if (!FD(h))
		return E_HANDLE;
	return str_get(&FD(h)->text[*info / 2], buf, cch);
}

int DLG_OpenSaveSetInfo(intptr_t h, const uint16_t *s, int cch, const int *info)
{
	if (!FD(h))
		return E_HANDLE;
	str_set(&FD(h)->text[*info / 2], s, cch);
	return OK;
}

int DLG_OpenSaveGetFilterIndex(intptr_t h, int *i)
{
	if (!FD(h))
		return E_HANDLE;
	*i = FD(h)->index;
	return OK;
}

/* The index counts from 1 among the filter's name and pattern pairs. */
int DLG_OpenSaveSetFilterIndex(intptr_t h, int i)
{
	FILEDLG *d = FD(h);
	if (!d)
		return E_HANDLE;
	int bars = 0;
	for (int j = 0; j < d->text[1].n; j++)
		bars += d->text[1].s[j] == '|';
	if (i < 1 || (d->text[1].n && i > (bars + 1) / 2))
		return E_PARAM;
	d->index = i;
	return OK;
}

/* The stand-in's user takes the file name the dialog shows: OK with one, Cancel without. */
int DLG_OpenSaveShow(intptr_t h, int *ok)
{
	if (!FD(h))
		return E_HANDLE;
	*ok = FD(h)->text[0].n > 0;
	return OK;
}

/* ---- What the user does -------------------------------------------------------------------- */

/* What the user does, handled as the device would: a click on a check box steps its check state
   when it checks itself (style 1), through the third state with style 2, and checks a radio
   button; a pick in a list, tab, menu, list view, tree, date or range control changes it the way
   its calls do; a key typed reaches the text box unless handled; a close that is not refused
   destroys the form. Anything else goes to the window as it is. */
static void user_input(MSG *m)
{
	WIN *w = W(m->h);
	if (!w)
		return;
	switch (m->wm) {
	case WM_BUTTON_CLICKED:
		if (w->wnt == WNT_TOOLBAR) {
			toolbar_click(m->h, m->wp);
			break;
		}
		if (w->wnt == WNT_CHECKBOX && (w->style & 1))
			set_value(m->h, (w->value + 1) % ((w->style & 2) ? 3 : 2));
		else if (w->wnt == WNT_RADIOBUTTON)
			set_value(m->h, 1);
		send(m->h, m->wm, m->wp, m->lp);
		break;
	case WM_LIST_SELCHANGED:
		CTL_ListBoxSetSelIndex(m->h, m->wp);
		break;
	case 0x800A:
		CTL_TabSetSelIndex(m->h, m->wp);
		break;
	case 0x8007:
	case 0x8008:
		menu_input(m->h, m->wm, m->wp);
		break;
	case WM_LV_CLICK:
	case WM_LV_COLUMN_CLICK:
	case WM_LV_CHECK_CHANGED:
	case WM_LV_DOUBLE_CLICK:
	case WM_LV_ACTIVATE:
		listview_input(m->h, m->wm, m->lp);
		break;
	case WM_DTP_CHANGED:
	case WM_MC_CHANGED:
		/* The user picks the day wParam (days since 1601); the picker keeps its time of day. */
		if (w->wnt == WNT_DATETIMEPICKER || w->wnt == WNT_MONTHCALENDAR) {
			int64_t day = (int64_t)m->wp * DAY, time = w->wnt == WNT_DATETIMEPICKER ? D(w)->value % DAY : 0;
			dates_set(m->h, day + time, day + time);
		}
		break;
	case WM_TV_SELCHANGED:
		if (N(m->lp) && N(m->lp)->tree == m->h)
			tree_select(m->h, m->lp, m->wp);
		break;
	case WM_TV_EXPANDING:
		node_expand(m->lp, m->wp);
		break;
	case WM_TV_CHECKCHANGED:
		if (N(m->lp))
			node_check(m->lp, !NINFO(N(m->lp), TN_CHECKED), 1);
		break;
	case 0x8001:
	case 0x8003:
	case 0x8009:
		range_step(m->h, m->wm, m->wp);
		break;
	case WM_KEYCHAR:
		if (send(m->h, m->wm, m->wp, m->lp) == OK)
			type_char(m->h, m->wp);
		break;
	case WM_CLOSE:
		close_win(m->h, m->wp);
		break;
	default:
		send(m->h, m->wm, m->wp, m->lp);
	}
}

/* Queues a message as the user's doing, to be handled by the loop; safe from any thread. The loop
   drops what comes for a window that is gone. */
int AGL_Input(intptr_t h, unsigned wm, int wp, int lp)
{
	post(h, wm, wp, lp, 1);
	return OK;
}
