/* A stand-in for the product's native helper MELVILIA.Native.dll. Compiled help (CHM) storage is not read
   here: GetStrg fails, with no enumerator, as for a file it cannot open. */
#include <stddef.h>

int GetStrg(const void *fileName, void **enumStatStg)
{
    (void)fileName;
    if (enumStatStg) *enumStatStg = NULL;
    return 1;
}
