/* Stand-in for the dongle's native libraries (KPIEnvLib, KPIOpLib, LICENSE), which drive a copy-protection device that is not here: every device call answers "no dongle attached"; nothing is granted and no key is held. */
#include <stdlib.h>

/* The code every device call returns: no dongle is attached. 0 would mean success and is never returned. */
#define MPI_NO_DONGLE 4097u

typedef unsigned int uint;

/* LICENSE.dll!lc: the allocation gcMPI makes its native buffers with; freed by mpi_delete. */
void *lc(uint size) { return malloc(size ? size : 1); }
/* msvcrt's operator delete for the buffers from lc (mapped by name in MELDAVIA.dll.config). */
void mpi_delete(void *p) { free(p); }

uint MPI_Open(uint id) { return MPI_NO_DONGLE; }
uint MPI_Close(uint id) { return MPI_NO_DONGLE; }
uint MPI_SetNetworkParameter(const char *name, const char *value) { return MPI_NO_DONGLE; }
uint MPI_SubmitPassword(const char *type, const char *access, uint passw) { return MPI_NO_DONGLE; }
uint MPI_SubmitPasswordEx(const char *type, const char *access, const unsigned char *passw, uint len) { return MPI_NO_DONGLE; }
uint MPI_ErasePassword(const char *type) { return MPI_NO_DONGLE; }
uint MPI_ReadMem(uint nr, uint address, uint len, char *data) { return MPI_NO_DONGLE; }
uint MPI_WriteMem(uint nr, uint address, uint len, const char *data) { return MPI_NO_DONGLE; }
uint MPI_SubmitEncryptionKey(const char *type, uint len, const unsigned char *key, uint offset) { return MPI_NO_DONGLE; }
uint MPI_EraseEncryptionKey(const char *type) { return MPI_NO_DONGLE; }
uint MPI_Encrypt(const char *algorithm, unsigned short seed, unsigned short len, char *data) { return MPI_NO_DONGLE; }
uint MPI_Decrypt(const char *algorithm, unsigned short seed, unsigned short len, char *data) { return MPI_NO_DONGLE; }
uint MPI_GetRandomSequence(uint len, void *data) { return MPI_NO_DONGLE; }
