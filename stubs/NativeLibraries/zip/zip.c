/* A stand-in for the product's native packing library zip.dll: _UnPackBuffer inflates a zlib stream.
   Built as libzip.so in the program's folder, which Mono finds for "zip.dll" before any system library. */
#include <string.h>
#include <zlib.h>

/* Unpacks src into dst and returns the unpacked size; 0 (dst left zeroed) when src is not a packed buffer. */
unsigned int _UnPackBuffer(unsigned char *dst, int dstSize, const unsigned char *src, int srcSize)
{
    uLongf size = (uLongf)dstSize;
    if (uncompress(dst, &size, src, (uLong)srcSize) != Z_OK) {
        memset(dst, 0, (size_t)dstSize);
        return 0;
    }
    return (unsigned int)size;
}
