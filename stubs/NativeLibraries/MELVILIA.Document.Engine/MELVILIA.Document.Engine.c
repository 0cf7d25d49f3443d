/* A stand-in for the product's native document engine MELVILIA.Document.Engine.dll: the engine is not rebuilt,
   so registering its script methods registers none. */
void CB_RegisterMethod(void) { }
