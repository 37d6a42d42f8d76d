/*
 * Stand-in for the scanner maker's native WelHwCom.dll, a Windows device library that cannot
 * be had here. It is not the real library: it only lets WedgeShots run without a scanner.
 * Built with gcc into libWelHwCom.so, which Mono loads for [DllImport("WelHwCom.dll")].
 *
 * Port n (0 is COM1) is the file COM<n+1> in the folder named by the environment variable
 * WELHWCOM_DIR. Each line appended to that file after the port opens is one scan. Commands
 * and data sent to the port are appended, a line each, to COM<n+1>.log in the same folder.
 * ImageRecv writes a 64x48 BMP, left half black and right half white.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_PORTS 256
#define WELHWCOM_ERR_NOTOPEN -1
#define WELHWCOM_ERR_FILE -2

static long readOffset[MAX_PORTS];
static int opened[MAX_PORTS];

/* COM<n+1> (suffix "") or COM<n+1>.log in WELHWCOM_DIR */
static void portPath(char *path, size_t size, int comId, const char *suffix)
{
    const char *dir = getenv("WELHWCOM_DIR");
    snprintf(path, size, "%s/COM%d%s", dir ? dir : ".", comId + 1, suffix);
}

static FILE *openPort(int comId, const char *suffix, const char *mode)
{
    char path[4096];
    if (comId < 0 || comId >= MAX_PORTS || !opened[comId])
        return NULL;
    portPath(path, sizeof path, comId, suffix);
    return fopen(path, mode);
}

int WelHwCom_PortOpen(int port, int baud, int dataBit, int stopBit, int parity, int flowCtrl, int timeout)
{
    FILE *file;
    if (port < 0 || port >= MAX_PORTS)
        return WELHWCOM_ERR_NOTOPEN;
    opened[port] = 1;
    file = openPort(port, "", "rb");
    if (!file) {
        opened[port] = 0;
        return WELHWCOM_ERR_NOTOPEN;
    }
    fseek(file, 0, SEEK_END);
    readOffset[port] = ftell(file);
    fclose(file);
    return port;
}

int WelHwCom_PortClose(int comId)
{
    if (comId < 0 || comId >= MAX_PORTS || !opened[comId])
        return WELHWCOM_ERR_NOTOPEN;
    opened[comId] = 0;
    return 0;
}

int WelHwCom_RecvChk(int comId)
{
    long size;
    FILE *file = openPort(comId, "", "rb");
    if (!file)
        return WELHWCOM_ERR_NOTOPEN;
    fseek(file, 0, SEEK_END);
    size = ftell(file);
    fclose(file);
    return size > readOffset[comId] ? (int)(size - readOffset[comId]) : 0;
}

int WelHwCom_DataRecv(int comId, unsigned char *buffer, int bufSize, const char *preFix, const char *postFix)
{
    char line[4096];
    int length;
    FILE *file = openPort(comId, "", "rb");
    if (!file)
        return WELHWCOM_ERR_NOTOPEN;
    fseek(file, readOffset[comId], SEEK_SET);
    /* only a whole line is a scan */
    if (!fgets(line, sizeof line, file) || !strchr(line, '\n')) {
        fclose(file);
        return 0;
    }
    readOffset[comId] = ftell(file);
    fclose(file);
    length = (int)strcspn(line, "\r\n");
    if (length > bufSize)
        length = bufSize;
    memcpy(buffer, line, length);
    return length;
}

int WelHwCom_ResponseRecv(int comId, unsigned char *buffer, int bufSize)
{
    return 0;
}

static int appendLog(int comId, const char *data, int count)
{
    FILE *file = openPort(comId, ".log", "ab");
    if (!file)
        return WELHWCOM_ERR_NOTOPEN;
    fwrite(data, 1, count, file);
    fputc('\n', file);
    fclose(file);
    return count;
}

int WelHwCom_DataSend(int comId, const char *writeData, int writeCount)
{
    return appendLog(comId, writeData, writeCount);
}

int WelHwCom_CmndSend(int comId, const char *command, int sendCount)
{
    return appendLog(comId, command, sendCount);
}

static void putLittleEndian(unsigned char *at, unsigned int value, int bytes)
{
    int i;
    for (i = 0; i < bytes; i++)
        at[i] = (unsigned char)(value >> (8 * i));
}

int WelHwCom_ImageRecv(int comId, const char *filename, unsigned char *buffer, int bufSize, int protocol)
{
    enum { WIDTH = 64, HEIGHT = 48, ROW = WIDTH * 3, SIZE = 54 + ROW * HEIGHT };
    static unsigned char bmp[SIZE];
    int x, y;
    FILE *file;
    if (comId < 0 || comId >= MAX_PORTS || !opened[comId])
        return WELHWCOM_ERR_NOTOPEN;
    memset(bmp, 0, 54);
    bmp[0] = 'B';
    bmp[1] = 'M';
    putLittleEndian(bmp + 2, SIZE, 4);
    putLittleEndian(bmp + 10, 54, 4);
    putLittleEndian(bmp + 14, 40, 4);
    putLittleEndian(bmp + 18, WIDTH, 4);
    putLittleEndian(bmp + 22, HEIGHT, 4);
    putLittleEndian(bmp + 26, 1, 2);
    putLittleEndian(bmp + 28, 24, 2);
    putLittleEndian(bmp + 34, ROW * HEIGHT, 4);
    for (y = 0; y < HEIGHT; y++)
        for (x = 0; x < ROW; x++)
            bmp[54 + y * ROW + x] = x < ROW / 2 ? 0 : 255;
    file = fopen(filename, "wb");
    if (!file)
        return WELHWCOM_ERR_FILE;
    fwrite(bmp, 1, SIZE, file);
    fclose(file);
    return SIZE;
}
