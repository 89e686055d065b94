/* Stand-in for the ADLM licensing library that the licence code (005 DRADATOR.ADLM.Interop.Licensing) calls through
   its adlmapi class. The API starts and closes, but it ALWAYS refuses: no licence is ever granted or valid. */

#define ADLM_OK 0
#define REFUSED 3 /* any status but ADLM_OK refuses */

int matocetnysrpatdne(void **handle, int method) { *(int *)handle = 1; return ADLM_OK; }

int iclmbavddenantethacourt(int handle, void **license) { *(int *)license = 0; return REFUSED; }

int oslllicovtelheckwsanys(int license) { return REFUSED; }

void osthlikimsitittumsirtefne(void *text) { }

int ydlllicyndidonete(int license) { return ADLM_OK; }

int ofllligitserhachout(int license) { return ADLM_OK; }

int jkndsandrenlose(int handle) { return ADLM_OK; }

void euwmvmkwkkqozxafwpje(void) { }

void ecknslaysep(void) { }
