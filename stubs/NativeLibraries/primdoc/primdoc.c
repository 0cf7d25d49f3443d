/* A stand-in for the product's native primary-documents import library primdoc.dll. The import module
   is not here: it reports that no import can run and that none was ended. */
int CanPrimaryDocImport(void) { return 0; }

int EndPrimaryDocImport(void) { return 0; }
