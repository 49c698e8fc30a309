/*
 * Stands in for Windows' gdi32.dll: the five functions the viewer, DrawView and RitmeForm call
 * (CreatePen, SelectObject, DeleteObject, MoveToEx, LineTo), drawing through libgdiplus.
 * Under libgdiplus the HDC from Graphics.GetHdc() is the GpGraphics itself, marked busy until
 * ReleaseHdc, so each line is drawn between GdipReleaseDC and GdipGetDC.
 * Built by src/Ecg.csproj; mapped by <dllmap dll="gdi32.dll"> in Ecg.exe.config (src/App.config).
 */
#include <stdlib.h>

typedef void GpGraphics;
typedef void GpPen;
extern int GdipCreatePen1(unsigned int argb, float width, int unit, GpPen **pen);
extern int GdipDeletePen(GpPen *pen);
extern int GdipDrawLineI(GpGraphics *g, GpPen *pen, int x1, int y1, int x2, int y2);
extern int GdipGetDC(GpGraphics *g, void **hdc);
extern int GdipReleaseDC(GpGraphics *g, void *hdc);

/* A pen; deleting it while it is selected waits until it is replaced, as GDI does. */
typedef struct { GpPen *gp; int selected; int deleted; } Pen;

/* The state of a device context: its pen and current position. */
typedef struct { void *hdc; Pen *pen; int x, y; } Dc;

#define SLOTS 16
static Dc dcs[SLOTS];
static int next;

static Dc *dc(void *hdc)
{
	int i;
	for (i = 0; i < SLOTS; i++)
		if (dcs[i].hdc == hdc)
			return &dcs[i];
	i = next;
	next = (next + 1) % SLOTS;
	dcs[i].hdc = hdc;
	dcs[i].pen = NULL;
	dcs[i].x = dcs[i].y = 0;
	return &dcs[i];
}

static void release(Pen *p)
{
	GdipDeletePen(p->gp);
	free(p);
}

/* Only PS_SOLID is used; crColor is a COLORREF 0x00BBGGRR. */
void *CreatePen(int style, int width, unsigned int cr)
{
	Pen *p = calloc(1, sizeof(Pen));
	unsigned int argb = 0xFF000000u | ((cr & 0xFF) << 16) | (cr & 0xFF00) | ((cr >> 16) & 0xFF);
	GdipCreatePen1(argb, width < 1 ? 1 : width, 0, &p->gp);
	return p;
}

/* Selecting back what a fresh device context held (NULL here) leaves it without a pen. */
void *SelectObject(void *hdc, void *obj)
{
	Dc *d = dc(hdc);
	Pen *old = d->pen;
	d->pen = obj;
	if (d->pen)
		d->pen->selected++;
	if (old && --old->selected == 0 && old->deleted)
		{
			release(old);
			return NULL;
		}
	return old;
}

int DeleteObject(void *obj)
{
	Pen *p = obj;
	if (p->selected)
		p->deleted = 1;
	else
		release(p);
	return 1;
}

void *MoveToEx(void *hdc, int x, int y, int *old)
{
	Dc *d = dc(hdc);
	if (old)
		{
			old[0] = d->x;
			old[1] = d->y;
		}
	d->x = x;
	d->y = y;
	return (void *)1;
}

int LineTo(void *hdc, int x, int y)
{
	Dc *d = dc(hdc);
	void *h = hdc;
	if (d->pen)
		{
			GdipReleaseDC(hdc, hdc);
			GdipDrawLineI(hdc, d->pen->gp, d->x, d->y, x, y);
			GdipGetDC(hdc, &h);
		}
	d->x = x;
	d->y = y;
	return 1;
}
