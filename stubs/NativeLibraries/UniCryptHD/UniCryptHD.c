/* A stand-in for the native driver of the UniCrypt hardware key, UniCryptHD.dll. A device is not rebuilt:
   every call fails, as with no key attached. */
int UniCryptHD_Init(void *params) { (void)params; return -1; }

int UniCryptHD_Term(void) { return 0; }

int UniCryptHD_SetupKeys(void *keys) { (void)keys; return -1; }
