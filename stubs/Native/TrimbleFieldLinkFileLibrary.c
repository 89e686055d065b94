/* Stand-in for the Trimble Field Link file library (Trimble.FieldLink.FileLibrary.dll) that 008_JalreTec's
 * TFLFileAPI declares: only the entry points TrimSupp.WriteTFL/ReadTFL call. It keeps a .tfl point file as its own
 * plain binary layout (header, file record, default coordinate space, then the layers, design points and measured
 * points as the records TFLFileAPI marshals), written on TFLCreate, TFLResumeWrite and TFLClose, read by TFLOpen.
 * Strings are UTF-16 as the marshaller passes them (CharSet.Unicode). */
#include "TrimbleShared.h"

typedef struct { uint16_t Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds; } SYSTEMTIME;
typedef struct { double ScaleFactor; char16_t CADPathName[260]; uint32_t NumberOfPoints, NumberOfLines, NumberOfArcs; SYSTEMTIME LastModifed, CreatedTime; } TFL_FILEREC;
typedef struct { GUID ID; char16_t Name[32]; int32_t FutureUse; } TFL_COORD_SPACE_RECORD;
typedef struct { GUID ID, CoordSpaceID; char16_t Name[257]; uint8_t IsVisible; } TFL_LAYER_RECORD;
typedef struct { GUID ID, CoordSpaceID, LayerID; char16_t Name[17], Desc[25]; double X, Y, Z; int32_t FutureUse; } TFL_DESIGN_POINT_RECORD;
typedef struct {
    GUID ID, CoordSpaceID, LayerID, DesignPtID, StationID; double DesignX, DesignY, DesignZ; char16_t Name[17], Desc[25];
    double MeasuredX, MeasuredY, MeasuredZ, HR, HA, VA, SD, PPM, BenchmarkOffset;
    int32_t PointType, AppGenType, Year, Month, Day, Hour, Min, Sec, FutureUse;
} TFL_MEASURED_POINT_RECORD;

typedef struct { uint32_t n; size_t size; unsigned char *data; } TABLE;
typedef struct { char path[4096]; int32_t version; TFL_FILEREC rec; TFL_COORD_SPACE_RECORD cspace; TABLE layers, dpoints, mpoints; int suspended, dirty; } TFLFILE;
typedef struct { TFLFILE *p; } H_TFLFILE;
typedef struct { uintptr_t p; } H_TFLPOSITION;

static const char MAGIC[4] = { 'T', 'F', 'L', 'S' };

static int table_add(TABLE *t, const void *rec, size_t size)
{
    unsigned char *d;
    if (size != t->size || !(d = realloc(t->data, (t->n + 1) * t->size))) return 0;
    t->data = d;
    memcpy(t->data + t->n++ * t->size, rec, t->size);
    return 1;
}

static int table_write(FILE *f, const TABLE *t) { return fwrite(&t->n, 4, 1, f) == 1 && fwrite(t->data, t->size, t->n, f) == t->n; }

static int table_read(FILE *f, TABLE *t)
{
    if (fread(&t->n, 4, 1, f) != 1 || t->n > (1u << 24) || !(t->data = malloc(t->n * t->size + 1))) return 0;
    return fread(t->data, t->size, t->n, f) == t->n;
}

/* Copies the first (first != 0) or next record at Pos; Pos holds the index of the record after the last one read. */
static uint8_t table_next(const TABLE *t, H_TFLPOSITION *pos, void *rec, size_t size, int first)
{
    size_t i = first ? 0 : pos->p;
    if (size != t->size || i >= t->n) return 0;
    memcpy(rec, t->data + i * t->size, size);
    pos->p = i + 1;
    return 1;
}

static TFLFILE *new_file(void)
{
    TFLFILE *f = calloc(1, sizeof *f);
    if (!f) return NULL;
    f->layers.size = sizeof(TFL_LAYER_RECORD);
    f->dpoints.size = sizeof(TFL_DESIGN_POINT_RECORD);
    f->mpoints.size = sizeof(TFL_MEASURED_POINT_RECORD);
    return f;
}

static void free_file(TFLFILE *f)
{
    free(f->layers.data);
    free(f->dpoints.data);
    free(f->mpoints.data);
    free(f);
}

static int save(TFLFILE *f)
{
    FILE *fp = fopen(f->path, "wb");
    if (!fp) return 0;
    f->rec.NumberOfPoints = f->dpoints.n + f->mpoints.n;
    int ok = fwrite(MAGIC, 4, 1, fp) == 1 && fwrite(&f->version, 4, 1, fp) == 1 && fwrite(&f->rec, sizeof f->rec, 1, fp) == 1
        && fwrite(&f->cspace, sizeof f->cspace, 1, fp) == 1
        && table_write(fp, &f->layers) && table_write(fp, &f->dpoints) && table_write(fp, &f->mpoints);
    ok = fclose(fp) == 0 && ok;
    f->dirty = !ok;
    return ok;
}

static int changed(TFLFILE *f)
{
    f->dirty = 1;
    return f->suspended || save(f);
}

void TFLInit(void) { }

void TFLExit(void) { }

GUID TFLGenerateGUID(void) { return new_guid(); }

H_TFLFILE TFLCreate(const char16_t *FileNamePath, const TFL_FILEREC *Record, int32_t Version, size_t RecordSize)
{
    H_TFLFILE h = { NULL };
    TFLFILE *f;
    if (RecordSize != sizeof *Record || !FileNamePath || !(f = new_file())) return h;
    f->version = Version;
    f->rec = *Record;
    f->cspace.ID = TFLGenerateGUID();
    memcpy(f->cspace.Name, u"Default", sizeof u"Default");
    if (!to_utf8(FileNamePath, f->path, sizeof f->path) || !save(f)) { free_file(f); return h; }
    h.p = f;
    return h;
}

H_TFLFILE TFLOpen(const char16_t *FileNamePath, TFL_FILEREC *Record, size_t RecordSize)
{
    H_TFLFILE h = { NULL };
    char magic[4];
    TFLFILE *f;
    FILE *fp;
    if (RecordSize != sizeof *Record || !FileNamePath || !(f = new_file())) return h;
    if (!to_utf8(FileNamePath, f->path, sizeof f->path) || !(fp = fopen(f->path, "rb"))) { free_file(f); return h; }
    int ok = fread(magic, 4, 1, fp) == 1 && memcmp(magic, MAGIC, 4) == 0 && fread(&f->version, 4, 1, fp) == 1
        && fread(&f->rec, sizeof f->rec, 1, fp) == 1 && fread(&f->cspace, sizeof f->cspace, 1, fp) == 1
        && table_read(fp, &f->layers) && table_read(fp, &f->dpoints) && table_read(fp, &f->mpoints);
    fclose(fp);
    if (!ok) { free_file(f); return h; }
    *Record = f->rec;
    h.p = f;
    return h;
}

void TFLClose(H_TFLFILE *hFile)
{
    if (!hFile || !hFile->p) return;
    if (hFile->p->dirty) save(hFile->p);
    free_file(hFile->p);
    hFile->p = NULL;
}

void TFLSuspendWrite(H_TFLFILE hFile)
{
    if (hFile.p) hFile.p->suspended = 1;
}

void TFLResumeWrite(H_TFLFILE hFile)
{
    if (!hFile.p) return;
    hFile.p->suspended = 0;
    if (hFile.p->dirty) save(hFile.p);
}

uint8_t TFLGetDefaultCSpace(H_TFLFILE hFile, TFL_COORD_SPACE_RECORD *Record, size_t RecordSize)
{
    if (!hFile.p || RecordSize != sizeof *Record) return 0;
    *Record = hFile.p->cspace;
    return 1;
}

uint8_t TFLAddLayer(H_TFLFILE hFile, const TFL_LAYER_RECORD *Record, size_t RecordSize)
{
    return hFile.p && table_add(&hFile.p->layers, Record, RecordSize) && changed(hFile.p);
}

uint8_t TFLAddDPoint(H_TFLFILE hFile, TFL_DESIGN_POINT_RECORD *Record, size_t RecordSize)
{
    return hFile.p && table_add(&hFile.p->dpoints, Record, RecordSize) && changed(hFile.p);
}

uint32_t TFLGetNumberDPoints(H_TFLFILE hFile) { return hFile.p ? hFile.p->dpoints.n : 0; }

uint8_t TFLGetFirstDPoint(H_TFLFILE hFile, H_TFLPOSITION *Pos, TFL_DESIGN_POINT_RECORD *Record, size_t RecordSize)
{
    return hFile.p && table_next(&hFile.p->dpoints, Pos, Record, RecordSize, 1);
}

uint8_t TFLGetNextDPoint(H_TFLFILE hFile, H_TFLPOSITION *Pos, TFL_DESIGN_POINT_RECORD *Record, size_t RecordSize)
{
    return hFile.p && table_next(&hFile.p->dpoints, Pos, Record, RecordSize, 0);
}

uint8_t TFLGetFirstMPoint(H_TFLFILE hFile, H_TFLPOSITION *Pos, TFL_MEASURED_POINT_RECORD *Record, size_t RecordSize)
{
    return hFile.p && table_next(&hFile.p->mpoints, Pos, Record, RecordSize, 1);
}

uint8_t TFLGetNextMPoint(H_TFLFILE hFile, H_TFLPOSITION *Pos, TFL_MEASURED_POINT_RECORD *Record, size_t RecordSize)
{
    return hFile.p && table_next(&hFile.p->mpoints, Pos, Record, RecordSize, 0);
}
