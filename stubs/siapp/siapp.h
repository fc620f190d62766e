/* Stand-in for the 3Dconnexion SpaceMouse library (siappdll): the types and calls TerraStereo uses. */
#ifndef SIAPP_H
#define SIAPP_H
#include <stdint.h>

typedef struct { int64_t hWnd; } SiOpenData;
typedef struct { uint32_t msg; uint64_t wParam; int64_t lParam; } SiGetEventData;
typedef struct { int mask; } SiTypeMask;
typedef struct { int type; int mData[6]; } SiSpwEvent;   /* type 1 = motion: tx ty tz rx ry rz */

enum { SPW_NO_ERROR = 0, SPW_ERROR = 1, SI_IS_EVENT = 2, SI_NOT_EVENT = 3 };   /* SpwRetVal */
enum { SI_MOTION_EVENT = 1 };

int SiInitialize(void);
void SiOpenWinInit(SiOpenData *o, void *hwnd);
void *SiOpen(char *app, int devId, SiTypeMask *mask, int mode, SiOpenData *o);
void SiGetEventWinInit(SiGetEventData *d, uint32_t msg, uint64_t wParam, int64_t lParam);
int SiGetEvent(void *h, int flags, SiGetEventData *d, SiSpwEvent *e);
int SiTerminate(void);

#endif
