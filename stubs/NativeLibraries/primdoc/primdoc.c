/* A stand-in for the product's native primary-documents import library primdoc.dll. The import module
   is not here: it reports that no import can run, that none was ended, and takes no document or status. */
int CanPrimaryDocImport(void) { return 0; }

int EndPrimaryDocImport(void) { return 0; }

int PrimaryDocExport(int docType, const void *charCode, const void *docText, char isNew, int *newDocId) { return 0; }

int PrimaryDocSetStatuses(const void *docId, int docType, int docStatus, int signatureStatus) { return 0; }
