/*
 * Stand-in for kernel32.dll on machines without Windows: only MultiByteToWideChar, which Uty calls
 * to turn Shift-JIS bytes into a UTF-16 character. The conversion is handed on to the C library's
 * iconv, with the code page named as iconv names it ("CP932"). As Windows does, it returns the
 * number of UTF-16 units written, and 0 when the bytes do not convert.
 */
#include <iconv.h>
#include <stdio.h>

int MultiByteToWideChar(unsigned int codePage, unsigned int flags, char *multiByteStr, int cchMultiByte, unsigned short *wideCharStr, int cchWideChar)
{
	char name[16];
	snprintf(name, sizeof name, "CP%u", codePage);
	iconv_t cd = iconv_open("UTF-16LE", name);
	if(cd == (iconv_t)-1)
		return 0;

	char *out = (char *)wideCharStr;
	size_t inLeft = cchMultiByte, outLeft = cchWideChar * sizeof(unsigned short);
	size_t ret = iconv(cd, &multiByteStr, &inLeft, &out, &outLeft);
	iconv_close(cd);
	if(ret == (size_t)-1)
		return 0;
	return cchWideChar - (int)(outLeft / sizeof(unsigned short));
}
