/*
 * Plain stand-in for imm32.dll, the input method manager that belongs to the Windows host: one
 * input context that keeps the last composition form and font it was handed.
 * ImmGetCompositionWindow and ImmGetCompositionFontW, which the real imm32 also has, hand them
 * back, so that a test can read what Uty passed.
 */
typedef struct { unsigned int dwStyle; int x, y, left, top, right, bottom; } COMPOSITIONFORM;
typedef struct { int lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight; unsigned char attributes[8]; unsigned short lfFaceName[32]; } LOGFONTW;

static int context;
static COMPOSITIONFORM form;
static LOGFONTW font;

void *ImmGetContext(void *hWnd)
{
	return &context;
}

int ImmReleaseContext(void *hWnd, void *hIMC)
{
	return hIMC == &context;
}

int ImmSetCompositionWindow(void *hIMC, COMPOSITIONFORM *compForm)
{
	form = *compForm;
	return hIMC == &context;
}

int ImmGetCompositionWindow(void *hIMC, COMPOSITIONFORM *compForm)
{
	*compForm = form;
	return hIMC == &context;
}

int ImmSetCompositionFontW(void *hIMC, LOGFONTW *lplf)
{
	font = *lplf;
	return hIMC == &context;
}

int ImmGetCompositionFontW(void *hIMC, LOGFONTW *lplf)
{
	*lplf = font;
	return hIMC == &context;
}
