/* A stand-in for the product's native UI controls MELVILIA.UIControls.dll: the controls are not rebuilt,
   so registering their script methods registers none. */
void MM_RegisterMethod(void) { }
