/* A stand-in for the product's native report renderer and key search MELVILIA.Nativep.dll. A renderer is not
   rebuilt: drawing on a device context draws nothing, and the key search finds no keys (the stream stays empty). */
void DrawString(void) { }

void FillRectangle(void) { }

void AlfaRectangle(void) { }

void MakeOut(void) { }

void MakePrint(void) { }

void GetKeys(void *stream) { (void)stream; }
