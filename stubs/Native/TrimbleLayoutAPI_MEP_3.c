/* Stand-in for the Trimble Layout MEP file library (TrimbleLayoutAPI_MEP_3.dll) that 008_JalreTec's MEPFileAPI
 * declares: the entry points TrimSupp.WriteMEP/ReadMEP call, and TLGetError. It keeps a layout point file as its own
 * plain binary layout (header, format version, file record, then the layers and points as the records MEPFileAPI
 * marshals), written on TLCreate and TLClose, read by TLOpen; each handle keeps its last error for TLGetErrorString,
 * and TLGetError also writes it as text into the caller's buffer.
 * Strings are UTF-16 as the marshaller passes them (CharSet.Unicode); TLGetError's buffer, declared without a CharSet,
 * is 8-bit text. */
#include "TrimbleShared.h"

enum { TL_NoError = 0, TL_CouldNotCreateFile = 2, TL_CouldNotOpenFile = 3, TL_InvalidHandle = 4, TL_CouldNotAddLayer = 7,
       TL_NoPointsFound = 15, TL_EndOfPoints = 17, TL_CouldNotAddPoint = 20, TL_InvalidRecordSize = 27,
       TL_InvalidFileFormat = 31, TL_FileWriteError = 34 };

typedef struct { double ScaleFactor; int32_t Units, DispAngUnits, DispUnits; } TL_FILEREC;
typedef struct { GUID ID; char16_t Name[257]; } TL_LAYER_RECORD;
typedef struct {
    GUID ID; char16_t PointName[17], PointDesc[25]; double X, Y, Z; int32_t IsStaked; double StakedX, StakedY, StakedZ;
    char16_t LayerName[257];
} TL_POINTREC;

typedef struct { char path[4096]; int32_t version; TL_FILEREC rec; uint32_t nlayers, npoints; TL_LAYER_RECORD *layers; TL_POINTREC *points; int dirty, error; } TLFILE;
typedef struct { TLFILE *p; } H_TLFILE;
typedef struct { uintptr_t p; } H_TLPOSITION;

static const char MAGIC[4] = { 'T', 'L', 'M', 'S' };
static int global_error;

static int fail(TLFILE *f, int error)
{
    if (f) f->error = error; else global_error = error;
    return 0;
}

static void free_file(TLFILE *f)
{
    free(f->layers);
    free(f->points);
    free(f);
}

static int save(TLFILE *f)
{
    FILE *fp = fopen(f->path, "wb");
    if (!fp) return fail(f, TL_FileWriteError);
    int ok = fwrite(MAGIC, 4, 1, fp) == 1 && fwrite(&f->version, 4, 1, fp) == 1 && fwrite(&f->rec, sizeof f->rec, 1, fp) == 1
        && fwrite(&f->nlayers, 4, 1, fp) == 1 && fwrite(f->layers, sizeof *f->layers, f->nlayers, fp) == f->nlayers
        && fwrite(&f->npoints, 4, 1, fp) == 1 && fwrite(f->points, sizeof *f->points, f->npoints, fp) == f->npoints;
    ok = fclose(fp) == 0 && ok;
    f->dirty = !ok;
    return ok || fail(f, TL_FileWriteError);
}

static int read_all(TLFILE *f, FILE *fp)
{
    char magic[4];
    if (fread(magic, 4, 1, fp) != 1 || memcmp(magic, MAGIC, 4) != 0 || fread(&f->version, 4, 1, fp) != 1
        || fread(&f->rec, sizeof f->rec, 1, fp) != 1 || fread(&f->nlayers, 4, 1, fp) != 1 || f->nlayers > (1u << 24)
        || !(f->layers = malloc(f->nlayers * sizeof *f->layers + 1)) || fread(f->layers, sizeof *f->layers, f->nlayers, fp) != f->nlayers
        || fread(&f->npoints, 4, 1, fp) != 1 || f->npoints > (1u << 24)
        || !(f->points = malloc(f->npoints * sizeof *f->points + 1)) || fread(f->points, sizeof *f->points, f->npoints, fp) != f->npoints)
        return 0;
    return 1;
}

void TLInit(void) { global_error = TL_NoError; }

void TLExit(void) { }

int32_t TLGetErrorString(H_TLFILE hFile) { return hFile.p ? hFile.p->error : global_error; }

int32_t TLGetError(H_TLFILE hFile, char *ErrorString, size_t ErrorLength)
{
    int32_t error = TLGetErrorString(hFile);
    if (ErrorString && ErrorLength) snprintf(ErrorString, ErrorLength, "Trimble Layout error %d", error);
    return error;
}

GUID TLGenerateGUID(void) { return new_guid(); }

H_TLFILE TLCreate(const char16_t *FileNamePath, const TL_FILEREC *Record, int32_t Version, size_t RecordSize)
{
    H_TLFILE h = { NULL };
    TLFILE *f;
    if (RecordSize != sizeof *Record) { fail(NULL, TL_InvalidRecordSize); return h; }
    if (!FileNamePath || !(f = calloc(1, sizeof *f))) { fail(NULL, TL_CouldNotCreateFile); return h; }
    f->version = Version;
    f->rec = *Record;
    if (!to_utf8(FileNamePath, f->path, sizeof f->path) || !save(f)) { free_file(f); fail(NULL, TL_CouldNotCreateFile); return h; }
    h.p = f;
    return h;
}

H_TLFILE TLOpen(const char16_t *FileNamePath, TL_FILEREC *Record, size_t RecordSize)
{
    H_TLFILE h = { NULL };
    TLFILE *f;
    FILE *fp;
    if (RecordSize != sizeof *Record) { fail(NULL, TL_InvalidRecordSize); return h; }
    if (!FileNamePath || !(f = calloc(1, sizeof *f))) { fail(NULL, TL_CouldNotOpenFile); return h; }
    if (!to_utf8(FileNamePath, f->path, sizeof f->path) || !(fp = fopen(f->path, "rb"))) { free_file(f); fail(NULL, TL_CouldNotOpenFile); return h; }
    int ok = read_all(f, fp);
    fclose(fp);
    if (!ok) { free_file(f); fail(NULL, TL_InvalidFileFormat); return h; }
    *Record = f->rec;
    h.p = f;
    return h;
}

void TLClose(H_TLFILE *hFile)
{
    if (!hFile || !hFile->p) return;
    if (hFile->p->dirty && !save(hFile->p)) global_error = TL_FileWriteError;
    free_file(hFile->p);
    hFile->p = NULL;
}

/* Declared without a return MarshalAs, so it answers a 4-byte BOOL. */
int32_t TLAddLayer(H_TLFILE hFile, const TL_LAYER_RECORD *Record, size_t RecordSize)
{
    TLFILE *f = hFile.p;
    TL_LAYER_RECORD *d;
    if (!f) return fail(NULL, TL_InvalidHandle);
    if (RecordSize != sizeof *Record) return fail(f, TL_InvalidRecordSize);
    if (!(d = realloc(f->layers, (f->nlayers + 1) * sizeof *d))) return fail(f, TL_CouldNotAddLayer);
    f->layers = d;
    f->layers[f->nlayers++] = *Record;
    return f->dirty = 1;
}

uint8_t TLAddPoint(H_TLFILE hFile, TL_POINTREC *Record, size_t RecordSize)
{
    TLFILE *f = hFile.p;
    TL_POINTREC *d;
    if (!f) return (uint8_t)fail(NULL, TL_InvalidHandle);
    if (RecordSize != sizeof *Record) return (uint8_t)fail(f, TL_InvalidRecordSize);
    if (!(d = realloc(f->points, (f->npoints + 1) * sizeof *d))) return (uint8_t)fail(f, TL_CouldNotAddPoint);
    f->points = d;
    f->points[f->npoints++] = *Record;
    return (uint8_t)(f->dirty = 1);
}

/* Copies the first (first != 0) or next point at Pos; Pos holds the index of the point after the last one read. */
static uint8_t next_point(H_TLFILE hFile, H_TLPOSITION *Pos, TL_POINTREC *Record, size_t RecordSize, int first)
{
    TLFILE *f = hFile.p;
    size_t i;
    if (!f) return (uint8_t)fail(NULL, TL_InvalidHandle);
    if (RecordSize != sizeof *Record) return (uint8_t)fail(f, TL_InvalidRecordSize);
    i = first ? 0 : Pos->p;
    if (i >= f->npoints) return (uint8_t)fail(f, first ? TL_NoPointsFound : TL_EndOfPoints);
    *Record = f->points[i];
    Pos->p = i + 1;
    return 1;
}

uint8_t TLGetFirstPoint(H_TLFILE hFile, H_TLPOSITION *Pos, TL_POINTREC *Record, size_t RecordSize)
{
    return next_point(hFile, Pos, Record, RecordSize, 1);
}

uint8_t TLGetNextPoint(H_TLFILE hFile, H_TLPOSITION *Pos, TL_POINTREC *Record, size_t RecordSize)
{
    return next_point(hFile, Pos, Record, RecordSize, 0);
}
