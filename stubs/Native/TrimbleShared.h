/* Helpers shared by the two Trimble library stand-ins (TrimbleFieldLinkFileLibrary.c, TrimbleLayoutAPI_MEP_3.c):
 * the GUID record the marshaller passes for System.Guid, a new random GUID, and a UTF-16 path turned into UTF-8. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

static GUID new_guid(void)
{
    GUID g;
    FILE *fp = fopen("/dev/urandom", "rb");
    if (!fp || fread(&g, sizeof g, 1, fp) != 1) memset(&g, 0, sizeof g);
    if (fp) fclose(fp);
    g.d3 = (uint16_t)((g.d3 & 0x0FFF) | 0x4000);
    g.d4[0] = (uint8_t)((g.d4[0] & 0x3F) | 0x80);
    return g;
}

static int to_utf8(const char16_t *w, char *out, size_t cap)
{
    size_t n = 0, outleft = cap - 1, r;
    char *in = (char *)w;
    while (w[n]) n++;
    size_t inleft = n * 2;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    if (cd == (iconv_t)-1) return 0;
    r = iconv(cd, &in, &inleft, &out, &outleft);
    iconv_close(cd);
    *out = 0;
    return r != (size_t)-1;
}
