/* A stand-in for the product's native mail library zpmail.dll: sends a plain-text message over SMTP
   (with AUTH LOGIN when asked). Built as libzpmail.so, which Mono finds for "zpmail.dll" beside the program. */
#include <errno.h>
#include <netdb.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#pragma pack(push, 1)
typedef struct {
    const char *LogFile;
    int LogLevel;
    unsigned int SmtpTimeout;
    unsigned int Pop3Timeout;
    const char *Extensions;
} TZPMParams;

typedef struct {
    const char *MailServer;
    unsigned short Port;
    unsigned char ReqAuth;
    const char *UserName;
    const char *Password;
    unsigned char UseSSL;
    const char *SenderEMail;
    const char *EMail;
    const char *AttachmentName;
    void *Data;
    unsigned int DataSize;
    const char *Mailer;
    const char *Subject;
    const char *SenderName;
    const char *RecipientName;
    const char *ContentType;
    const char *Encoding;
    const char *Text;
    short NeedSplit;
    void *Atts;
    unsigned short QtAtts;
} TZPMSendParams;
#pragma pack(pop)

static char last_error[512] = "";
static unsigned int smtp_timeout = 120;

static void set_error(const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(last_error, sizeof last_error, format, args);
    va_end(args);
}

static const char *or_empty(const char *s) { return s ? s : ""; }

void ZPM_Init(void) { last_error[0] = 0; }

void ZPM_Term(void) { }

void ZPM_SetParams(TZPMParams *prms)
{
    if (prms && prms->SmtpTimeout) smtp_timeout = prms->SmtpTimeout;
}

const char *ZPM_GetLastErrStr(void) { return last_error; }

/* Reads one SMTP reply (all its lines) and returns its code, or -1. */
static int reply(int fd)
{
    char line[1024];
    size_t n = 0;
    for (;;) {
        char c;
        ssize_t r = recv(fd, &c, 1, 0);
        /* A socket with a receive timeout is not restarted after a signal (Mono's collector sends them). */
        if (r < 0 && errno == EINTR) continue;
        if (r <= 0) return -1;
        if (n + 1 < sizeof line) line[n++] = c;
        if (c == '\n') {
            line[n] = 0;
            if (n >= 4 && line[3] == '-') { n = 0; continue; }
            return atoi(line);
        }
    }
}

static int command(int fd, int expected, const char *format, ...)
{
    char buf[4096];
    va_list args;
    va_start(args, format);
    int len = vsnprintf(buf, sizeof buf, format, args);
    va_end(args);
    ssize_t sent;
    do sent = len > 0 ? send(fd, buf, (size_t)len, 0) : len; while (sent < 0 && errno == EINTR);
    if (sent != len) { set_error("Sending to the mail server failed"); return -1; }
    int code = reply(fd);
    if (code != expected) { set_error("The mail server answered %d to %.40s", code, buf); return -1; }
    return 0;
}

static void base64(const char *in, char *out)
{
    static const char table[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    size_t len = strlen(in), i = 0;
    while (i < len) {
        unsigned int a = (unsigned char)in[i++];
        unsigned int b = i < len ? (unsigned char)in[i] : 0; int hb = i++ < len;
        unsigned int c = i < len ? (unsigned char)in[i] : 0; int hc = i++ < len;
        unsigned int v = (a << 16) | (b << 8) | c;
        *out++ = table[(v >> 18) & 63];
        *out++ = table[(v >> 12) & 63];
        *out++ = hb ? table[(v >> 6) & 63] : '=';
        *out++ = hc ? table[v & 63] : '=';
    }
    *out = 0;
}

/* Returns 0 when the server took the message, else non-zero with the reason in ZPM_GetLastErrStr. */
int ZPM_Send(TZPMSendParams *p)
{
    if (!p || !p->MailServer || !*p->MailServer) { set_error("No mail server is set"); return 1; }
    if (p->UseSSL) { set_error("SSL connections are not supported by this mail library"); return 1; }
    char port[8];
    snprintf(port, sizeof port, "%u", p->Port ? p->Port : 25);
    struct addrinfo hints = { 0 }, *res;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(p->MailServer, port, &hints, &res) != 0) { set_error("Unknown mail server %s", p->MailServer); return 1; }
    int fd = socket(res->ai_family, res->ai_socktype, res->ai_protocol);
    struct timeval tv = { (time_t)smtp_timeout, 0 };
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    if (fd < 0 || connect(fd, res->ai_addr, res->ai_addrlen) != 0) {
        freeaddrinfo(res);
        if (fd >= 0) close(fd);
        set_error("Cannot connect to %s:%s", p->MailServer, port);
        return 1;
    }
    freeaddrinfo(res);
    int rc = 1;
    char user[1024], pass[1024];
    if (reply(fd) != 220) { set_error("The mail server did not greet"); goto done; }
    if (command(fd, 250, "EHLO localhost\r\n")) goto done;
    if (p->ReqAuth) {
        base64(or_empty(p->UserName), user);
        base64(or_empty(p->Password), pass);
        if (command(fd, 334, "AUTH LOGIN\r\n") || command(fd, 334, "%s\r\n", user) || command(fd, 235, "%s\r\n", pass)) goto done;
    }
    if (command(fd, 250, "MAIL FROM:<%s>\r\n", or_empty(p->SenderEMail))) goto done;
    if (command(fd, 250, "RCPT TO:<%s>\r\n", or_empty(p->EMail))) goto done;
    if (command(fd, 354, "DATA\r\n")) goto done;
    if (command(fd, 250, "From: %s <%s>\r\nTo: %s <%s>\r\nSubject: %s\r\nX-Mailer: %s\r\nMIME-Version: 1.0\r\n"
                         "Content-Type: %s; charset=%s\r\nContent-Transfer-Encoding: 8bit\r\n\r\n%s\r\n.\r\n",
                or_empty(p->SenderName), or_empty(p->SenderEMail), or_empty(p->RecipientName), or_empty(p->EMail),
                or_empty(p->Subject), or_empty(p->Mailer), p->ContentType && *p->ContentType ? p->ContentType : "text/plain",
                p->Encoding && *p->Encoding ? p->Encoding : "utf-8", or_empty(p->Text))) goto done;
    command(fd, 221, "QUIT\r\n");
    last_error[0] = 0;
    rc = 0;
done:
    close(fd);
    return rc;
}
