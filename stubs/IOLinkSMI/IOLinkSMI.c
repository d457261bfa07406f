/* Stand-in for the maker's native library IOLinkSMI (libIOLinkSMI.so), which SMILib
 * (IOLM_SMI/SMILib.cs) calls through [DllImport("IOLinkSMI")].
 * It simulates in-process one IO-Link master with devices on its ports; nothing is sent anywhere.
 * The environment variable IOLINKSMI_MASTER, read when a connection is opened, picks the master:
 * wired (default), safety, wireless (answers SMI V1.1 and V1.1.3), wireless-v11 or wireless-v113.
 * ArgBlocks are laid out as the C# ArgBlock classes (big endian); every answer is computed from
 * what the program sent and from the simulated devices.
 * IOLM_SMI/IOLM_SMI.csproj builds it with gcc beside the programs that load SMILib. */
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef uint8_t u8;
typedef uint16_t u16;
typedef uint32_t u32;

/* IOLM_SMI_SArgBlockParam */
typedef struct
{
  u8 *pu8ArgBlock;
  u16 u16Len;
  u16 u16Max;
  u16 u16ExpId;               /* expected ArgBlock ID, big endian in memory */
} P;

enum { OK = 0, E_PAR = 1, E_VAL = 2, E_COMM = 3, E_BUSY = 4 };       /* IOL_EErrorType */
enum { WIRED, SAFETY, WIRELESS, W11, W113 };
enum { ST_NODEV = 0, ST_DEACT = 1, ST_DIAG = 2, ST_OPERATE = 4, ST_DI = 5, ST_DO = 6, ST_PAIRING = 7 }; /* IOLM_SMI_EPortStatus */
enum { EV_PORT, EV_DEV, EV_SCANRES, EV_SCANEND, EV_SCANSTAT };   /* callbacks */

#define NPORTS 16             /* wired: 8, wireless: tracks x 8 */
#define NTRACKS 2
#define NWDEV 5               /* wireless devices on air */
#define SCAN_MS 200
#define NPAR 12
#define PQI_OPERATE 0xA0      /* PQ valid, DevCom */
#define Q_APPEARS 0xF8        /* event qualifier: appears, error, master */
#define Q_DISAPPEARS 0xB8     /* disappears, error, master */
#define Q_MASTER 0x58         /* single shot, notification, master */
#define Q_DEVICE 0x54         /* single shot, notification, device, application */

typedef struct
{
  u16 u16Idx;
  u8 u8Wr, u8Len, au8[32], u8DefLen, au8Def[32];
} Par;

typedef struct
{
  u16 u16Vid;
  u32 u32Did;
  u8 u8Rev, u8InLen, u8OutLen, u8Rate, u8MinCyc;
  int boBox;                  /* back to box: silent until the port power is cycled */
  u8 au8In[32];
  u8 au8Uid[9], u8SlotType, u8Loss; /* wireless: unique ID, double slot, path loss (dB) */
  int iPort;                  /* wireless: paired port, 0 = none */
  u32 u32Frames, au32Base[3]; /* PDOut frames; frames at the last read of page 1, page 2, index 0x5011 */
  int iPars;
  Par asPar[NPAR];
} Dev;

typedef struct
{
  u8 au8Cfg[50];              /* (FS)PortConfigList as written; wireless: WPortConfigList V1.1.3 layout */
  Dev *psDev;
  u8 au8Out[32], u8OE, u8IQ, au8FsOut[32], u8SetSD, u8OpAckReq;
  long long i64OffUntil;      /* port power off until (ms), 0 = on */
  long long i64Pairing;       /* wireless: pairing by button pending since (ms), 0 = none */
} Port;

typedef struct
{
  u8 u8Mode, u8Tx;            /* IOLM_SMI_ETrackMode, TX power 0..31 */
  u8 u8Test, u8Freq, u8Power, u8Pattern, u8Monitor; /* test mode: Settings request 6, 7 or 8, 0 = none */
  u8 u8Spacing, u8SpacingReq; /* channel spacing (MHz) in use and requested */
  int8_t s8Gain;              /* antenna gain (dB) */
} Track;

typedef struct
{
  int iType, iDelay;
  u8 u8Port, u8Len, au8[52];
} Ev;

typedef struct
{
  void *pvH, *apfu[5];
  int iN;
  Ev asEv[24];
} Job;

typedef struct
{
  int iKind, iPorts, iTracks, iDevs;
  Port asPort[NPORTS + 1];
  Dev asDev[NPORTS];
  Track asTrack[NTRACKS + 1];
  u32 au32FSCP[2];
  u8 u8MasterID, u8AHT, au8Block[10], u8ServTrack, u8ServMode; /* W-Master configuration */
  u16 u16AdvConn, u16PairTimeout;
  u8 au8Scan[4 + 9 * NWDEV];  /* ArgBlockWScanStatusList of the last scan */
  int iScanLen;
  long long i64ScanDone;
  void *apfu[5], *pfuLog;
  Job sJob;
} M;

typedef int (*Fn)(M *, int, P *);

static pthread_mutex_t g_sMu = PTHREAD_MUTEX_INITIALIZER;
static const char *g_apszKind[] = { "wired", "safety", "wireless", "wireless-v11", "wireless-v113" };
static const char g_szCom[] = "SIM-COM1";

static long long i64Now(void)
{
  struct timespec sT;
  clock_gettime(CLOCK_MONOTONIC, &sT);
  return sT.tv_sec * 1000LL + sT.tv_nsec / 1000000;
}

static void vBE(u8 *pu8_p, u32 u32V_p, int iN_p)
{
  while (iN_p--)
  {
    pu8_p[iN_p] = (u8)u32V_p;
    u32V_p >>= 8;
  }
}

static u32 u32BE(const u8 *pu8_p, int iN_p)
{
  u32 u32V = 0;
  while (iN_p--)
    u32V = u32V << 8 | *pu8_p++;
  return u32V;
}

/* request check: at least iN_p octets with the ArgBlock ID u16Id_p */
static int boBad(P *psP_p, u16 u16Id_p, int iN_p)
{
  return psP_p->u16Len < iN_p || u32BE(psP_p->pu8ArgBlock, 2) != u16Id_p;
}

static u16 u16Exp(P *psP_p)
{
  return (u16)u32BE((u8 *)&psP_p->u16ExpId, 2);
}

static int iAns(P *psP_p, const u8 *pu8_p, int iN_p)
{
  if (iN_p > psP_p->u16Max)
    return E_VAL;
  memcpy(psP_p->pu8ArgBlock, pu8_p, iN_p);
  psP_p->u16Len = (u16)iN_p;
  return OK;
}

/* IO-Link cycle time octet in microseconds */
static u32 u32Cyc(u8 u8C_p)
{
  static const u32 au32Off[4] = { 0, 6400, 32000, 0 }, au32Mul[4] = { 100, 400, 1600, 0 };
  return au32Off[u8C_p >> 6] + au32Mul[u8C_p >> 6] * (u8C_p & 0x3F);
}

static u8 u8Cyc(u8 u8Cfg_p, u8 u8Min_p)
{
  return u32Cyc(u8Cfg_p) > u32Cyc(u8Min_p) ? u8Cfg_p : u8Min_p;
}

static int boWireless(M *m)
{
  return m->iKind >= WIRELESS;
}

static int boV11(M *m)
{
  return m->iKind == WIRELESS || m->iKind == W11;
}

static int boV113(M *m)
{
  return m->iKind == WIRELESS || m->iKind == W113;
}

/* ---- radio link: level (dBm) from TX power 0..31 (-27..+4 dBm), path loss and antenna gain ---- */

static int iRssi(u8 u8Tx_p, Dev *d, int iGain_p)
{
  return (u8Tx_p > 31 ? 31 : u8Tx_p) - 27 - d->u8Loss + iGain_p;
}

static int iClamp(int i_p, int iMax_p)
{
  return i_p < 0 ? 0 : i_p > iMax_p ? iMax_p : i_p;
}

static int iLqi(int iRssi_p)
{
  return iClamp((iRssi_p + 100) * 2, 100);
}

/* lost frames per mille */
static u32 u32Pm(int iRssi_p)
{
  return (u32)iClamp((-80 - iRssi_p) * 40, 1000);
}

/* level at the master (sent by the device with its configured TX power) or at the device */
static int iRssiAt(M *m, int p, Dev *d, int boMaster_p)
{
  u8 *c = m->asPort[p].au8Cfg;
  Track *t = &m->asTrack[c[13]];
  return iRssi(boMaster_p ? c[14] : t->u8Tx, d, t->s8Gain);
}

/* ---- events: collected during one call, delivered by a thread of their own ---- */

static Ev *psEv(M *m, int iType_p, int iDelay_p, int iPort_p)
{
  Job *j = &m->sJob;
  int i = j->iN;
  if (i == (int)(sizeof j->asEv / sizeof j->asEv[0]))
    return &j->asEv[i - 1];
  for (; i > 0 && j->asEv[i - 1].iDelay > iDelay_p; i--)
    j->asEv[i] = j->asEv[i - 1];
  j->iN++;
  memset(&j->asEv[i], 0, sizeof j->asEv[i]);
  j->asEv[i].iType = iType_p;
  j->asEv[i].iDelay = iDelay_p;
  j->asEv[i].u8Port = (u8)iPort_p;
  return &j->asEv[i];
}

static void vEvent(M *m, int iType_p, int iDelay_p, int iPort_p, u8 u8Qual_p, u16 u16Code_p)
{
  Ev *e = psEv(m, iType_p, iDelay_p, iPort_p);
  e->au8[0] = 0xA0;
  e->au8[1] = iType_p == EV_PORT;
  e->au8[2] = u8Qual_p;
  vBE(e->au8 + 3, u16Code_p, 2);
  e->u8Len = 5;
}

static void *pvRun(void *pv_p)
{
  Job *j = pv_p;
  int i, iAt = 0;
  for (i = 0; i < j->iN; i++)
  {
    Ev *e = &j->asEv[i];
    P sP = { e->au8, e->u8Len, e->u8Len, 0 };
    if (e->iDelay > iAt)
      usleep((e->iDelay - iAt) * 1000);
    iAt = e->iDelay;
    if (!j->apfu[e->iType])
      continue;
    if (e->iType <= EV_DEV)
      ((void (*)(void *, u8, P *))j->apfu[e->iType])(j->pvH, e->u8Port, &sP);
    else if (e->iType == EV_SCANEND)
      ((void (*)(void *))j->apfu[e->iType])(j->pvH);
    else
      ((void (*)(void *, P *))j->apfu[e->iType])(j->pvH, &sP);
  }
  free(j);
  return NULL;
}

static void vStart(M *m)
{
  pthread_t sT;
  pthread_attr_t sA;
  Job *j;
  if (!m->sJob.iN || !(j = malloc(sizeof *j)))
    return;
  *j = m->sJob;
  j->pvH = m;
  memcpy(j->apfu, m->apfu, sizeof j->apfu);
  pthread_attr_init(&sA);
  pthread_attr_setdetachstate(&sA, PTHREAD_CREATE_DETACHED);
  if (pthread_create(&sT, &sA, pvRun, j))
    free(j);
  pthread_attr_destroy(&sA);
}

/* ---- devices ---- */

static void vPar(Dev *d, u16 u16Idx_p, int boWr_p, const void *pv_p, int iN_p)
{
  Par *r = &d->asPar[d->iPars++];
  if (iN_p < 0)
    iN_p = (int)strlen(pv_p);
  r->u16Idx = u16Idx_p;
  r->u8Wr = (u8)boWr_p;
  r->u8Len = r->u8DefLen = (u8)iN_p;
  memcpy(r->au8, pv_p, iN_p);
  memcpy(r->au8Def, pv_p, iN_p);
}

static Par *psPar(Dev *d, u16 u16Idx_p)
{
  int i;
  for (i = 0; i < d->iPars; i++)
    if (d->asPar[i].u16Idx == u16Idx_p)
      return &d->asPar[i];
  return NULL;
}

static void vInitDev(M *m, Dev *d, int i)
{
  char sz[33];
  d->u16Vid = 0x01A0;
  d->u32Did = (u32)((boWireless(m) ? WIRELESS : m->iKind) + 1) << 16 | (u32)(i + 1);
  d->u8Rev = 0x11;
  d->u8InLen = d->u8OutLen = (u8)(1 + i % 4);
  d->u8Rate = (u8)(2 + (i & 1));                       /* COM2 / COM3 */
  d->u8MinCyc = d->u8Rate == 3 ? 0x0A : 0x17;          /* 1.0 ms / 2.3 ms */
  vPar(d, 12, 1, "\0\0", 2);
  vPar(d, 16, 0, "IOLinkSMI stand-in", -1);
  vPar(d, 17, 0, "simulated device", -1);
  vBE(d->au8Uid, d->u16Vid, 2);
  vBE(d->au8Uid + 2, d->u32Did, 3);
  d->au8Uid[8] = (u8)(i + 1);
  d->u8SlotType = i == 2;
  d->u8Loss = (u8)(50 + 8 * i);
  snprintf(sz, sizeof sz, boWireless(m) ? "SIM-W-%d" : "SIM-IOL-%d", i + 1);
  vPar(d, 18, 0, sz, -1);
  snprintf(sz, sizeof sz, "%06X", (unsigned)d->u32Did);
  vPar(d, 19, 0, sz, -1);
  vPar(d, 20, 0, "process data loopback", -1);
  snprintf(sz, sizeof sz, "SN%04X%06X", d->u16Vid, (unsigned)d->u32Did);
  vPar(d, 21, 0, sz, -1);
  vPar(d, 22, 0, "1.0", -1);
  vPar(d, 23, 0, "2.1", -1);
  vPar(d, 24, 1, "***", -1);
  vPar(d, 25, 1, "***", -1);
  vPar(d, 26, 1, "***", -1);
}

static Dev *psDevOf(M *m, int p)
{
  int i;
  for (i = 0; boWireless(m) && i < m->iDevs; i++)
    if (m->asDev[i].iPort == p)
      return &m->asDev[i];
  return boWireless(m) ? NULL : m->asPort[p].psDev;
}

/* a pairing by button is pending until the pairing timeout of the W-Master configuration */
static int boPending(M *m, Port *o)
{
  if (o->i64Pairing && i64Now() > o->i64Pairing + 1000LL * m->u16PairTimeout)
    o->i64Pairing = 0;
  return o->i64Pairing != 0;
}

static int iStatus(M *m, int p, u16 *pu16Diag_p)
{
  Port *o = &m->asPort[p];
  u8 *c = o->au8Cfg;
  Dev *d = psDevOf(m, p);
  int boW = boWireless(m), boCheck = boW ? c[3] != 0 : c[2] == 1 || c[2] == 6; /* wireless: validation other than NO_CHECK */
  Track *t = c[13] >= 1 && c[13] <= m->iTracks ? &m->asTrack[c[13]] : NULL;
  *pu16Diag_p = 0;
  switch (boW ? !!c[2] : c[2])
  {
    case 0: return ST_DEACT;
    case 3: case 7: return ST_DI;
    case 4: return ST_DO;
  }
  if (!d || d->boBox || o->i64OffUntil > i64Now() || (boW && (!t || !t->u8Mode || t->u8Test)))
  {
    if (boW && boPending(m, o))
      return ST_PAIRING;
    *pu16Diag_p = 0x1800;                              /* no device */
  }
  else if (boCheck && u32BE(c + 6, 2) != d->u16Vid)
    *pu16Diag_p = 0x1802;                              /* incorrect vendor ID */
  else if (boCheck && u32BE(c + 8, 4) != d->u32Did)
    *pu16Diag_p = 0x1803;                              /* incorrect device ID */
  return *pu16Diag_p == 0x1800 ? ST_NODEV : *pu16Diag_p ? ST_DIAG : ST_OPERATE;
}

static void vPortEv(M *m, int p, u16 u16Old_p, u16 u16New_p, int iDelay_p)
{
  if (u16New_p)
    vEvent(m, EV_PORT, iDelay_p, p, Q_APPEARS, u16New_p);
  else if (u16Old_p)
    vEvent(m, EV_PORT, iDelay_p, p, Q_DISAPPEARS, u16Old_p);
  else
    vEvent(m, EV_PORT, iDelay_p, p, Q_MASTER, 0xFF26); /* port status changed */
}

/* the device on port p when it operates, else NULL */
static Dev *psOp(M *m, int p)
{
  u16 u16D;
  return p >= 1 && p <= m->iPorts && iStatus(m, p, &u16D) == ST_OPERATE ? psDevOf(m, p) : NULL;
}

/* ---- the SMI services ---- */

static int iMasterIdent(M *m, int a, P *psP)
{
  u8 b[12 + NPORTS] = { 0x00, 0x01, 0x01, 0xA0 };
  vBE(b + 4, 0x00010000u | (u32)(m->iKind + 1), 4);
  b[8] = (u8)(boWireless(m) ? 3 : m->iKind + 1);      /* eMasterType_12_Port, _Safety_12_Port, _Wireless */
  b[9] = boWireless(m) ? 0x01 : 0x05;                  /* DeviceParBatch, PortPowerOffOn */
  b[11] = (u8)m->iPorts;
  memset(b + 12, m->iKind == SAFETY ? 2 : 0, m->iPorts); /* port type 2B / 1 */
  return iAns(psP, b, 12 + m->iPorts);
}

static int iPair(M *m, int p, u8 u8Cmd_p);

/* wireless: WPortConfigList V1.1.3 [82 00 ...] as is, V1.1 [82 01 ...] into the V1.1.3 layout */
static int iWPortConfig(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock, *c = m->asPort[p].au8Cfg;
  Dev *d;
  if (boV113(m) && !boBad(psP, 0x8200, 32) && (!q[2] || (q[2] >= 8 && q[2] <= 11)))
    memcpy(c, q, 32);
  else if (boV11(m) && !boBad(psP, 0x8201, 30) && q[2] <= 2)
  {
    memcpy(c, q, 21);
    c[2] = (u8)(q[2] ? 7 + 2 * q[2] : 0);              /* CYCLIC, ROAMING */
    c[21] = c[22] = q[5];
    memcpy(c + 23, q + 21, 9);
  }
  else
    return E_PAR;
  d = psDevOf(m, p);
  if (d && (u32BE(c + 23, 4) | u32BE(c + 27, 4) | c[31]) && memcmp(c + 23, d->au8Uid, 9))
    d->iPort = 0;                                      /* another device is configured */
  if (c[2] == 8 || c[2] == 10)                         /* CYCLIC_AUTO, ROAMING_AUTO pair the configured device */
    iPair(m, p, 1);
  return OK;
}

static int iPortConfig(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Port *o = &m->asPort[p];
  if (p < 1 || p > m->iPorts)
    return E_PAR;
  if (boWireless(m))
    return iWPortConfig(m, p, psP);
  if (!boBad(psP, 0x8000, 12) && q[2] <= 4)
  {
    memset(o->au8Cfg, 0, sizeof o->au8Cfg);
    memcpy(o->au8Cfg, q, 12);
    return OK;
  }
  if (m->iKind != SAFETY || boBad(psP, 0x8100, 50) || q[2] > 7)
    return E_PAR;
  memcpy(o->au8Cfg, q, 50);
  m->au32FSCP[0] = u32BE(q + 12, 4);
  m->au32FSCP[1] = u32BE(q + 16, 4);
  return OK;
}

static int iReadbackPortConfig(M *m, int p, P *psP)
{
  u16 u16Id = u16Exp(psP);
  u8 b[50], *c = m->asPort[p].au8Cfg;
  Dev *d = boWireless(m) && p >= 1 && p <= m->iPorts ? psDevOf(m, p) : NULL;
  if (boWireless(m) ? !((u16Id == 0x8201 && boV11(m)) || (u16Id == 0x8200 && boV113(m)))
                    : !(u16Id == 0x8000 || (u16Id == 0x8100 && m->iKind == SAFETY)))
    return E_PAR;
  if (p < 1 || p > m->iPorts)
    return E_PAR;
  memcpy(b, c, sizeof b);
  if (d)
    memcpy(b + 23, d->au8Uid, 9);                      /* the paired device */
  if (u16Id == 0x8201)
  {
    b[2] = (u8)(c[2] ? (c[2] < 10 ? 1 : 2) : 0);
    memmove(b + 21, b + 23, 9);
  }
  vBE(b, u16Id, 2);
  return iAns(psP, b, u16Id == 0x8000 ? 12 : u16Id == 0x8100 ? 50 : u16Id == 0x8200 ? 32 : 30);
}

static int iPortStatus(M *m, int p, P *psP)
{
  u16 u16Id = u16Exp(psP), u16D;
  u8 b[19] = { 0 };
  int iSt, boOp, boHas;
  Port *o = &m->asPort[p];
  Dev *d;
  if (boWireless(m) ? !((u16Id == 0x9202 && boV11(m)) || (u16Id == 0x9200 && boV113(m)))
                    : !(u16Id == 0x9000 || (u16Id == 0x9100 && m->iKind == SAFETY)))
    return E_PAR;
  if (p < 1 || p > m->iPorts)
    return E_PAR;
  iSt = iStatus(m, p, &u16D);
  d = psDevOf(m, p);
  boOp = iSt == ST_OPERATE;
  boHas = boOp || iSt == ST_DIAG;
  vBE(b, u16Id, 2);
  b[2] = (u8)iSt;
  b[3] = boOp ? (o->u8OE ? 0 : 2) : 3;                 /* bit 0 PDIn invalid, bit 1 PDOut invalid */
  if (boHas)
  {
    b[4] = d->u8Rev;
    vBE(b + 9, d->u16Vid, 2);
    vBE(b + 11, d->u32Did, 4);
  }
  if (boOp)
  {
    /* transmission rate; wireless V1.1: link quality, V1.1.3: cycle time out (cycle time in follows) */
    b[5] = !boWireless(m) ? d->u8Rate : u16Id == 0x9202 ? (u8)iLqi(iRssiAt(m, p, d, 1)) : u8Cyc(o->au8Cfg[21], d->u8MinCyc);
    b[6] = u8Cyc(o->au8Cfg[u16Id == 0x9200 ? 22 : 5], d->u8MinCyc);
    b[7] = d->u8InLen;
    b[8] = d->u8OutLen;
  }
  if (u16D)
  {
    b[15] = 1;
    b[16] = Q_APPEARS;
    vBE(b + 17, u16D, 2);
  }
  return iAns(psP, b, u16D ? 19 : 16);
}

static int iPDIn(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 b[36] = { 0x10, 0x01, PQI_OPERATE };
  if (!d)
    return E_COMM;
  b[3] = d->u8InLen;
  memcpy(b + 4, d->au8In, d->u8InLen);
  return iAns(psP, b, 4 + d->u8InLen);
}

static int iPDInOut(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 b[70] = { 0x10, 0x03, PQI_OPERATE };
  if (!d)
    return E_COMM;
  b[3] = m->asPort[p].u8OE;
  b[4] = d->u8InLen;
  memcpy(b + 5, d->au8In, d->u8InLen);
  b[5 + d->u8InLen] = d->u8OutLen;
  memcpy(b + 6 + d->u8InLen, m->asPort[p].au8Out, d->u8OutLen);
  return iAns(psP, b, 6 + d->u8InLen + d->u8OutLen);
}

static int iPDOut(M *m, int p, P *psP);

/* multi-port PDOut at port 0 [B0 03 (port OE len data) per port]: each entry as the PDOut of its port */
static int iPDOutMulti(M *m, P *psP)
{
  u8 *q = psP->pu8ArgBlock, b[36] = { 0x10, 0x02 };
  P sP = { b, 0, sizeof b, 0 };
  int i, e = OK;
  for (i = 2; !e && i + 3 <= psP->u16Len && q[i + 2] <= 32 && i + 3 + q[i + 2] <= psP->u16Len; i += 3 + q[i + 2])
  {
    memcpy(b + 2, q + i + 1, 2 + q[i + 2]);
    sP.u16Len = (u16)(4 + q[i + 2]);
    e = iPDOut(m, q[i], &sP);
  }
  return e ? e : i == psP->u16Len ? OK : E_PAR;
}

/* ArgBlockPDOut [10 02 OE len data]; the device's inputs are its last valid outputs */
static int iPDOut(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Dev *d = psOp(m, p);
  Port *o = &m->asPort[p];
  if (!p && !boBad(psP, 0xB003, 2))
    return iPDOutMulti(m, psP);
  if (boBad(psP, 0x1002, 4) || q[3] > psP->u16Len - 4 || q[3] > 32)
    return E_PAR;
  if (!d)
    return E_COMM;
  memset(o->au8Out, 0, sizeof o->au8Out);
  memcpy(o->au8Out, q + 4, q[3] < d->u8OutLen ? q[3] : d->u8OutLen);
  o->u8OE = q[2];
  d->u32Frames++;
  if (o->u8OE)
  {
    memset(d->au8In, 0, sizeof d->au8In);
    memcpy(d->au8In, o->au8Out, d->u8InLen);
  }
  return OK;
}

static int iPDInIQ(M *m, int p, P *psP)
{
  u8 b[3] = { 0x1F, 0xFE };
  if (boWireless(m) || p < 1 || p > m->iPorts)
    return E_PAR;
  b[2] = m->asPort[p].u8IQ;
  return iAns(psP, b, 3);
}

static int iPDOutIQ(M *m, int p, P *psP)
{
  if (boWireless(m) || p < 1 || p > m->iPorts || boBad(psP, 0x1FFF, 3))
    return E_PAR;
  m->asPort[p].u8IQ = psP->pu8ArgBlock[2];
  return OK;
}

/* the device of a safety port in a safety mode (IOL_Autostart, IOL_Manual_F_Parameter) */
static int iFS(M *m, int p, Dev **ppsD_p)
{
  u8 u8Mode;
  if (m->iKind != SAFETY || p < 1 || p > m->iPorts)
    return E_PAR;
  u8Mode = m->asPort[p].au8Cfg[2];
  *ppsD_p = psOp(m, p);
  return u8Mode != 5 && u8Mode != 6 ? E_PAR : *ppsD_p ? OK : E_COMM;
}

/* [B1 01 SDset Faults OpAckReq len data]: the safety inputs are the last safety outputs */
static int iFSPDIn(M *m, int p, P *psP)
{
  Dev *d;
  int e = iFS(m, p, &d);
  Port *o = &m->asPort[p];
  u8 b[38] = { 0xB1, 0x01 };
  if (e)
    return e;
  b[2] = o->u8SetSD;
  b[4] = o->u8OpAckReq;
  b[5] = d->u8InLen;
  memcpy(b + 6, o->au8FsOut, d->u8InLen);
  return iAns(psP, b, 6 + d->u8InLen);
}

/* [B1 02 SetSD OpAck len data] */
static int iFSPDOut(M *m, int p, P *psP)
{
  Dev *d;
  u8 *q = psP->pu8ArgBlock;
  int e = iFS(m, p, &d);
  Port *o = &m->asPort[p];
  if (e || boBad(psP, 0xB102, 5) || q[4] > psP->u16Len - 5 || q[4] > 32)
    return e ? e : E_PAR;
  o->u8SetSD = q[2];
  if (q[3])
    o->u8OpAckReq = 0;
  memset(o->au8FsOut, 0, sizeof o->au8FsOut);
  memcpy(o->au8FsOut, q + 5, q[4] < d->u8OutLen ? q[4] : d->u8OutLen);
  return OK;
}

static int iFSPDInOut(M *m, int p, P *psP)
{
  Dev *d;
  int e = iFS(m, p, &d);
  Port *o = &m->asPort[p];
  u8 b[70] = { 0x11, 0x03, PQI_OPERATE };
  if (e)
    return e;
  b[3] = !o->u8SetSD;
  b[4] = d->u8InLen;
  memcpy(b + 5, o->au8FsOut, d->u8InLen);
  b[5 + d->u8InLen] = d->u8OutLen;
  memcpy(b + 6 + d->u8InLen, o->au8FsOut, d->u8OutLen);
  return iAns(psP, b, 6 + d->u8InLen + d->u8OutLen);
}

static int iFSMasterAccess(M *m, int a, P *psP)
{
  u8 b[10] = { 0x01, 0x01 };
  if (m->iKind != SAFETY || boBad(psP, 0x0100, 2))
    return E_PAR;
  vBE(b + 2, m->au32FSCP[0], 4);
  vBE(b + 6, m->au32FSCP[1], 4);
  return iAns(psP, b, 10);
}

/* process data length octet of direct parameter page 1: 1..2 octets in bits, else BYTE flag and octets - 1 */
static u8 u8PDLen(u8 u8N_p)
{
  return (u8)(u8N_p > 2 ? 0x80 | (u8N_p - 1) : 8 * u8N_p);
}

/* data of index/subindex on the device at port p into pu8_p; returns the length or -1 */
static int iRead(M *m, int p, Dev *d, u16 u16Idx_p, u8 u8Sub_p, u8 *pu8_p)
{
  Par *r = psPar(d, u16Idx_p);
  int iN = -1;
  if (u16Idx_p == 0)                                   /* direct parameter page 1 */
  {
    memset(pu8_p, 0, 16);
    pu8_p[1] = u8Cyc(m->asPort[p].au8Cfg[5], d->u8MinCyc);
    pu8_p[2] = d->u8MinCyc;
    pu8_p[4] = d->u8Rev;
    pu8_p[5] = u8PDLen(d->u8InLen);
    pu8_p[6] = u8PDLen(d->u8OutLen);
    vBE(pu8_p + 7, d->u16Vid, 2);
    vBE(pu8_p + 9, d->u32Did, 3);
    if (u8Sub_p > 16)
      return -1;
    if (u8Sub_p)
      memmove(pu8_p, pu8_p + u8Sub_p - 1, 1);
    return u8Sub_p ? 1 : 16;
  }
  if (u8Sub_p)
    return -1;
  if (boWireless(m) && (u16Idx_p == 0x5003 || u16Idx_p == 0x5010)) /* link quality, quality indicator */
  {
    pu8_p[0] = (u8)iLqi(iRssiAt(m, p, d, 0));
    return 1;
  }
  if (boWireless(m) && u16Idx_p == 0x5011)             /* errors and frames since the last read */
  {
    u32 u32F = d->u32Frames - d->au32Base[2];
    d->au32Base[2] = d->u32Frames;
    vBE(pu8_p, (u32)iClamp((int)(u32F * u32Pm(iRssiAt(m, p, d, 0)) / 1000), 0xFFFF), 2);
    vBE(pu8_p + 2, (u32)iClamp((int)u32F, 0xFFFF), 2);
    return 4;
  }
  if (u16Idx_p == 40 || u16Idx_p == 41)                /* process data input / output */
  {
    iN = u16Idx_p == 40 ? d->u8InLen : d->u8OutLen;
    memcpy(pu8_p, u16Idx_p == 40 ? d->au8In : m->asPort[p].au8Out, iN);
  }
  else if (r)
  {
    iN = r->u8Len;
    memcpy(pu8_p, r->au8, iN);
  }
  return iN;
}

/* ArgBlockOnRequestData [30 01 index subindex] answered with the data appended */
static int iDeviceRead(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock, b[5 + 64];
  Dev *d = psOp(m, p);
  int iN;
  if (boBad(psP, 0x3001, 5))
    return E_PAR;
  if (!d)
    return E_COMM;
  memcpy(b, q, 5);
  iN = iRead(m, p, d, (u16)u32BE(q + 2, 2), q[4], b + 5);
  return iN < 0 ? E_PAR : iAns(psP, b, 5 + iN);
}

static void vDefaults(Dev *d)
{
  int i;
  for (i = 0; i < d->iPars; i++)
  {
    d->asPar[i].u8Len = d->asPar[i].u8DefLen;
    memcpy(d->asPar[i].au8, d->asPar[i].au8Def, d->asPar[i].u8DefLen);
  }
}

/* system command (index 2) */
static int iCommand(M *m, int p, Dev *d, u8 u8Cmd_p)
{
  switch (u8Cmd_p)
  {
    case 0x01: case 0x02: case 0x03: case 0x04: case 0x06: case 0x7E: case 0x7F:
      return OK;
    case 0x80: case 0x81:                              /* device / application reset */
      memset(d->au8In, 0, sizeof d->au8In);
      return OK;
    case 0x83:                                         /* back to box: wired silent, wireless unpaired */
      d->boBox = !boWireless(m);
      d->iPort = 0;
      /* fall through */
    case 0x82:                                         /* restore factory settings */
      vDefaults(d);
      /* fall through */
    case 0x05:                                         /* parameter download store */
      vEvent(m, EV_DEV, 0, p, Q_DEVICE, 0xFF91);       /* data storage upload request */
      return OK;
  }
  return E_PAR;
}

/* ArgBlockOnRequestData [30 00 index subindex data] */
static int iDeviceWrite(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Dev *d = psOp(m, p);
  int iN = psP->u16Len - 5;
  Par *r;
  if (boBad(psP, 0x3000, 5))
    return E_PAR;
  if (!d)
    return E_COMM;
  if (u32BE(q + 2, 2) == 2 && !q[4] && iN == 1)
    return iCommand(m, p, d, q[5]);
  r = psPar(d, (u16)u32BE(q + 2, 2));
  if (!r || !r->u8Wr || q[4] || iN > 32)
    return E_PAR;
  r->u8Len = (u8)iN;
  memcpy(r->au8, q + 5, iN);
  return OK;
}

/* the writable parameters as records [index(2) subindex len data] */
static int iDSBackup(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 b[NPAR * 36];
  int i, iN = 0;
  if (!d)
    return E_COMM;
  for (i = 0; i < d->iPars; i++)
  {
    Par *r = &d->asPar[i];
    if (!r->u8Wr)
      continue;
    vBE(b + iN, r->u16Idx, 2);
    b[iN + 2] = 0;
    b[iN + 3] = r->u8Len;
    memcpy(b + iN + 4, r->au8, r->u8Len);
    iN += 4 + r->u8Len;
  }
  return iAns(psP, b, iN);
}

static int iDSRestore(M *m, int p, P *psP)
{
  Dev *d = psOp(m, p);
  u8 *q = psP->pu8ArgBlock;
  int i, boApply;
  if (!d)
    return E_COMM;
  for (boApply = 0; boApply < 2; boApply++)
    for (i = 0; i < psP->u16Len; i += 4 + q[i + 3])
    {
      Par *r = i + 4 <= psP->u16Len ? psPar(d, (u16)u32BE(q + i, 2)) : NULL;
      if (!r || !r->u8Wr || q[i + 2] || q[i + 3] > 32 || i + 4 + q[i + 3] > psP->u16Len)
        return E_PAR;
      if (boApply)
      {
        r->u8Len = q[i + 3];
        memcpy(r->au8, q + i + 4, r->u8Len);
      }
    }
  return OK;
}

/* ArgBlockPortPowerOffOn [70 03 mode offtime(2)] */
static int iPowerOffOn(M *m, int p, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  Port *o = &m->asPort[p];
  u16 u16Off, u16On;
  int iMs = (int)u32BE(q + 3, 2), iOff, iOn;
  if (boWireless(m) || p < 1 || p > m->iPorts || boBad(psP, 0x7003, 5) || q[2] > 2)
    return E_PAR;
  if (q[2] == 2)
  {
    o->i64OffUntil = 0;
    return OK;
  }
  o->i64OffUntil = q[2] ? LLONG_MAX : i64Now() + iMs;
  o->u8OpAckReq = 1;
  if (o->psDev)
  {
    o->psDev->boBox = 0;
    memset(o->psDev->au8In, 0, sizeof o->psDev->au8In);
  }
  if (!q[2])                                           /* the port comes back after the off time */
  {
    iOff = iStatus(m, p, &u16Off);
    o->i64OffUntil = 0;
    iOn = iStatus(m, p, &u16On);
    o->i64OffUntil = i64Now() + iMs;
    if (iOn != iOff)
      vPortEv(m, p, u16Off, u16On, iMs);
  }
  return OK;
}

/* ---- wireless master ---- */

/* a pending pairing by button binds the next unpaired device */
static void vBindPending(M *m)
{
  int p, i;
  for (p = 1; p <= m->iPorts; p++)
    for (i = 0; boPending(m, &m->asPort[p]) && i < m->iDevs; i++)
      if (!m->asDev[i].iPort)
      {
        m->asDev[i].iPort = p;
        m->asPort[p].i64Pairing = 0;
      }
}

/* IOLM_SMI_EPairCmd: 1 by unique ID, 2 by button, 3 unpair, 4 abort */
static int iPair(M *m, int p, u8 u8Cmd_p)
{
  Port *o = &m->asPort[p];
  Dev *d = psDevOf(m, p), *n = NULL;
  int i;
  if (u8Cmd_p == 1)
  {
    for (i = 0; i < m->iDevs; i++)
      if (!memcmp(m->asDev[i].au8Uid, o->au8Cfg + 23, 9))
        n = &m->asDev[i];
    if (!n || (n->iPort && n->iPort != p))
      return n ? E_BUSY : E_PAR;
  }
  else if (u8Cmd_p < 2 || u8Cmd_p > 4)
    return E_PAR;
  if (u8Cmd_p != 4 && d)
    d->iPort = 0;
  if (u8Cmd_p == 3 && (o->au8Cfg[2] == 8 || o->au8Cfg[2] == 10))
    o->au8Cfg[2]++;                                    /* unpair ends auto-pairing: CYCLIC, ROAMING */
  if (n)
    n->iPort = p;
  o->i64Pairing = u8Cmd_p == 2 ? i64Now() : 0;
  vBindPending(m);
  return OK;
}

/* ArgBlockWPairing [72 00 command], no answer block */
static int iPairing(M *m, int p, P *psP, int boOk_p)
{
  if (!boOk_p || p < 1 || p > m->iPorts || boBad(psP, 0x7200, 3))
    return E_PAR;
  psP->u16Len = 0;
  return iPair(m, p, psP->pu8ArgBlock[2]);
}

static int iPortPairing(M *m, int p, P *psP)
{
  return iPairing(m, p, psP, boV11(m));
}

static int iWPortPairing(M *m, int p, P *psP)
{
  return iPairing(m, p, psP, boV113(m));
}

/* ArgBlockWMasterConfig V1.1 [02 00 masterID AHT blocklist(10) pairingtimeout(2)] */
/* a W-Master configuration puts the requested channel spacing to use */
static void vSpacing(M *m)
{
  int t;
  for (t = 1; t <= m->iTracks; t++)
    m->asTrack[t].u8Spacing = m->asTrack[t].u8SpacingReq;
}

static int iMasterConfig(M *m, int a, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  if (!boV11(m) || boBad(psP, 0x0200, 16))
    return E_PAR;
  vSpacing(m);
  m->u8MasterID = q[2];
  m->u8AHT = q[3];
  memcpy(m->au8Block, q + 4, 10);
  m->u16PairTimeout = (u16)u32BE(q + 14, 2);
  return OK;
}

static int iReadbackMasterConfig(M *m, int a, P *psP)
{
  u8 b[16] = { 0x02, 0x00, m->u8MasterID, m->u8AHT };
  if (!boV11(m))
    return E_PAR;
  memcpy(b + 4, m->au8Block, 10);
  vBE(b + 14, m->u16PairTimeout, 2);
  return iAns(psP, b, 16);
}

/* ArgBlockWMasterConfigV113 [02 00 masterID advconn(2) blocklist(10) pairingtimeout res servicetrack mode tracks txpower...] */
static int iWMasterConfig(M *m, int a, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  int t;
  if (!boV113(m) || boBad(psP, 0x0200, 20) || q[19] > m->iTracks || psP->u16Len < 20 + q[19])
    return E_PAR;
  vSpacing(m);
  m->u8MasterID = q[2];
  m->u16AdvConn = (u16)u32BE(q + 3, 2);
  memcpy(m->au8Block, q + 5, 10);
  m->u16PairTimeout = q[15];
  m->u8ServTrack = q[17];
  m->u8ServMode = q[18];
  for (t = 0; t < q[19]; t++)
    m->asTrack[t + 1].u8Tx = q[20 + t];
  return OK;
}

static int iReadbackWMasterConfig(M *m, int a, P *psP)
{
  u8 b[20 + NTRACKS] = { 0x02, 0x00, m->u8MasterID };
  int t;
  if (!boV113(m))
    return E_PAR;
  vBE(b + 3, m->u16AdvConn, 2);
  memcpy(b + 5, m->au8Block, 10);
  b[15] = (u8)(m->u16PairTimeout > 255 ? 255 : m->u16PairTimeout);
  b[17] = m->u8ServTrack;
  b[18] = m->u8ServMode;
  b[19] = (u8)m->iTracks;
  for (t = 1; t <= m->iTracks; t++)
    b[19 + t] = m->asTrack[t].u8Tx;
  return iAns(psP, b, 20 + m->iTracks);
}

static u8 u8TrackMode(M *m, int t)
{
  return m->u8ServMode && m->u8ServTrack == t ? 3 : m->asTrack[t].u8Mode; /* IOLM_SMI_E_TRACK_SERVICE */
}

/* ArgBlockWTrackConfigList [82 00 mode txpower] (V1.1) */
static int iTrackConfig(M *m, int t, P *psP)
{
  u8 *q = psP->pu8ArgBlock;
  if (!boV11(m) || t < 1 || t > m->iTracks || boBad(psP, 0x8200, 4) || q[2] > 3)
    return E_PAR;
  m->asTrack[t].u8Mode = q[2];
  m->asTrack[t].u8Tx = q[3];
  return OK;
}

static int iTrackAns(M *m, int t, P *psP, u16 u16Id_p)
{
  u8 b[4];
  if (!boV11(m) || t < 1 || t > m->iTracks)
    return E_PAR;
  vBE(b, u16Id_p, 2);
  b[2] = u8TrackMode(m, t);
  b[3] = m->asTrack[t].u8Tx;
  return iAns(psP, b, 4);
}

static int iReadbackTrackConfig(M *m, int t, P *psP)
{
  return iTrackAns(m, t, psP, 0x8200);
}

static int iTrackStatus(M *m, int t, P *psP)
{
  return iTrackAns(m, t, psP, 0x9200);                 /* ArgBlockWTrackStatusList */
}

/* ArgBlockWScan [82 02 txpower] (V1.1): every unpaired device in reach, then the end */
static int iScan(M *m, int a, P *psP)
{
  int i, k = 0;
  Ev *e;
  if (!boV11(m) || boBad(psP, 0x8202, 3))
    return E_PAR;
  for (i = 0; i < m->iDevs; i++)
  {
    Dev *d = &m->asDev[i];
    if (d->iPort || iRssi(psP->pu8ArgBlock[2], d, 0) < -92)
      continue;
    e = psEv(m, EV_SCANRES, 20 * ++k, 0);              /* ArgBlockScanResult [92 01 uniqueID slottype revision] */
    e->au8[0] = 0x92;
    e->au8[1] = 0x01;
    memcpy(e->au8 + 2, d->au8Uid, 9);
    e->au8[11] = d->u8SlotType;
    e->au8[12] = d->u8Rev;
    e->u8Len = 13;
  }
  psEv(m, EV_SCANEND, 20 * (k + 1), 0);
  return OK;
}

/* ArgBlockWScanConfigList [82 01 txpower behavior] (V1.1.3): after SCAN_MS the status
   [92 01 2 count uniqueIDs] lists the devices in reach, unpaired ones only when behavior is 0 */
static int iWScanConfig(M *m, int a, P *psP)
{
  u8 *q = psP->pu8ArgBlock, *b = m->au8Scan;
  int i;
  Ev *e;
  if (!boV113(m) || boBad(psP, 0x8201, 4))
    return E_PAR;
  b[2] = 2;
  b[3] = 0;
  for (i = 0; i < m->iDevs; i++)
    if ((!m->asDev[i].iPort || q[3]) && iRssi(q[2], &m->asDev[i], 0) >= -92)
      memcpy(b + 4 + 9 * b[3]++, m->asDev[i].au8Uid, 9);
  m->iScanLen = 4 + 9 * b[3];
  m->i64ScanDone = i64Now() + SCAN_MS;
  e = psEv(m, EV_SCANSTAT, SCAN_MS, 0);
  memcpy(e->au8, b, m->iScanLen);
  e->u8Len = (u8)m->iScanLen;
  return OK;
}

/* scan status: 0 no scan yet, 1 scanning, 2 done */
static int iWScanStatus(M *m, int a, P *psP)
{
  u8 b[4] = { 0x92, 0x01, 1, 0 };
  if (!boV113(m))
    return E_PAR;
  return i64Now() < m->i64ScanDone ? iAns(psP, b, 4) : iAns(psP, m->au8Scan, m->iScanLen);
}

/* ArgBlockWTrackStatusListV113 [92 02 (mode txpower) per track]: track t, all when 0 */
static int iWTrackStatus(M *m, int t, P *psP)
{
  u8 b[2 + 2 * NTRACKS] = { 0x92, 0x02 };
  int i, iN = 2;
  if (!boV113(m) || t > m->iTracks)
    return E_PAR;
  for (i = t ? t : 1; i <= (t ? t : m->iTracks); i++, iN += 2)
  {
    b[iN] = u8TrackMode(m, i);
    b[iN + 1] = m->asTrack[i].u8Tx;
  }
  return iAns(psP, b, iN);
}

/* ArgBlockWQualityStatusListV113 [92 03 (LQI_M RSSI_M LQI_D RSSI_D) per port]: port p, all when 0 */
static int iWQualityStatus(M *m, int p, P *psP)
{
  u8 b[2 + 4 * NPORTS] = { 0x92, 0x03 };
  int i, iN = 2;
  Dev *d;
  if (!boV113(m) || p > m->iPorts)
    return E_PAR;
  for (i = p ? p : 1; i <= (p ? p : m->iPorts); i++, iN += 4)
  {
    int iM = (d = psOp(m, i)) ? iRssiAt(m, i, d, 1) : 0, iD = d ? iRssiAt(m, i, d, 0) : 0;
    b[iN] = d ? (u8)iLqi(iM) : 0xFF;                   /* no link: out of range */
    b[iN + 1] = d ? (u8)iM : 0x7F;
    b[iN + 2] = d ? (u8)iLqi(iD) : 0xFF;
    b[iN + 3] = d ? (u8)iD : 0x7F;
  }
  return iAns(psP, b, iN);
}

/* the operating device in slot s of track t */
static Dev *psSlot(M *m, int t, int s, int *piPort_p)
{
  int p;
  for (p = 1; p <= m->iPorts; p++)
    if (m->asPort[p].au8Cfg[13] == t && m->asPort[p].au8Cfg[12] == s && psOp(m, p))
      return psDevOf(m, *piPort_p = p);
  return NULL;
}

static void vLE16(u8 *pu8_p, u32 u32V_p)
{
  u32V_p = u32V_p > 0xFFFF ? 0xFFFF : u32V_p;
  pu8_p[0] = (u8)u32V_p;
  pu8_p[1] = (u8)(u32V_p >> 8);
}

/* parameter pages of track t: 1 lost frames per channel (u16 LE, 0xFFFF channel not used: in the
   blocklist or off the spacing), 2 lost frames per slot (u16 LE, 0xFFFF empty slot) followed by
   5 rows of frames still lost after 1..5 retries, 4/5 RSSI of the master/device signal per slot (s8,
   0x80 empty slot); lost frames count the PDOut frames since the page's last read */
static int iPage(M *m, int t, u8 u8Page_p, P *psP)
{
  u8 b[160], au8Use[80];
  u32 au32L[80] = { 0 }, u32F, u32P, u32L, u;
  int s, j, ch, p = 0, iN = 0;
  for (ch = 0; ch < 80; ch++)
    iN += au8Use[ch] = !(m->au8Block[ch / 8] >> (ch % 8) & 1) && ch % m->asTrack[t].u8Spacing == 0;
  memset(b, 0xFF, sizeof b);
  for (s = 0; s < 8; s++)
  {
    Dev *d = psSlot(m, t, s, &p);
    if (u8Page_p >= 4)
      b[s] = d ? (u8)iRssiAt(m, p, d, u8Page_p == 5) : 0x80;
    if (!d || u8Page_p >= 4)
      continue;
    u32F = d->u32Frames - d->au32Base[u8Page_p - 1];
    d->au32Base[u8Page_p - 1] = d->u32Frames;
    u32P = u32Pm(iRssiAt(m, p, d, 1));
    for (ch = 0, u = 0; u8Page_p == 1 && iN && ch < 80; ch++)       /* the frames hop over the used channels */
      if (au8Use[ch])
        au32L[ch] += (u32F / iN + (u++ < u32F % iN)) * u32P / 1000;
    for (j = 0, u32L = u32F * u32P / 1000; u8Page_p == 2 && j < 6; j++, u32L = u32L * u32P / 1000)
      vLE16(b + 16 * j + 2 * s, u32L);
  }
  for (ch = 0; u8Page_p == 1 && ch < 80; ch++)
    if (au8Use[ch])
      vLE16(b + 2 * ch, au32L[ch]);
  return iAns(psP, b, u8Page_p == 1 ? 160 : u8Page_p == 2 ? 96 : 8);
}

/* Settings: the first octet selects the request; controllers 2t-1 and 2t are track t, 0 the master */
static int iSettings(M *m, int c, P *psP)
{
  u8 *q = psP->pu8ArgBlock, b[6] = { 0x02, 0x49, 0x4F, m->u8MasterID, 0x00, (u8)((c + 1) / 2) };
  int t = (c + 1) / 2, i;
  Track *k = &m->asTrack[t <= m->iTracks ? t : 0];
  if (!boWireless(m) || !psP->u16Len)
    return E_PAR;
  if (q[0] == 9 || q[0] == 23)                         /* reset master, AHT trigger */
  {
    for (i = 0; q[0] == 9 && i <= m->iTracks; i++)
      m->asTrack[i].u8Test = m->asTrack[i].u8Monitor = m->asTrack[i].s8Gain = 0;
    for (i = 0; q[0] == 9 && i < m->iDevs; i++)
      m->asDev[i].au32Base[0] = m->asDev[i].au32Base[1] = m->asDev[i].au32Base[2] = m->asDev[i].u32Frames;
    return iAns(psP, b, 0);
  }
  if (!t || t > m->iTracks)
    return E_PAR;
  switch (q[0])
  {
    case 1: case 2: case 4: case 5:
      return iPage(m, t, q[0], psP);
    case 3:                                            /* track temperature (s8) */
      b[0] = (u8)(25 + k->u8Tx / 4 + (k->u8Test == 7 ? 10 : 0));
      return iAns(psP, b, 1);
    case 6: case 7: case 8:                            /* RX test [6 f], TX test [7 f power pattern], single frequency [8 f] */
      if (psP->u16Len < (q[0] == 7 ? 4 : 2) || q[1] > 80 || (q[0] == 7 && !memchr("\x00\xFF\x55\xAA\x09", q[3], 5)))
        return E_PAR;
      k->u8Test = q[0];
      k->u8Freq = q[1];
      k->u8Power = q[0] == 7 ? q[2] : 0;
      k->u8Pattern = q[0] == 7 ? q[3] : 0;
      b[0] = 0;                                        /* IOL_EErrorInfo */
      return iAns(psP, b, 1);
    case 10:                                           /* antenna gain [10 gain] */
      if (psP->u16Len < 2)
        return E_PAR;
      k->s8Gain = (int8_t)q[1];
      return iAns(psP, b, 0);
    case 0x0C:                                         /* frame monitor [0C on/off] */
      if (psP->u16Len < 2 || q[1] > 1)
        return E_PAR;
      k->u8Monitor = q[1];
      return iAns(psP, b, 0);
    case 0x11:                                         /* W-module ID */
      return iAns(psP, b, 6);
    case 0x12:                                         /* channel spacing: in use, requested */
      b[0] = k->u8Spacing;
      b[1] = k->u8SpacingReq;
      return iAns(psP, b, 2);
    case 0x13:                                         /* request a spacing [13 MHz], used from the next W-Master configuration */
      if (psP->u16Len < 2 || !q[1] || q[1] > 80)
        return E_PAR;
      k->u8SpacingReq = q[1];
      return iAns(psP, b, 0);
  }
  return E_PAR;
}

/* ---- connection and exports ---- */

static M *psOpen(void)
{
  const char *psz = getenv("IOLINKSMI_MASTER");
  int i, k = 0;
  M *m;
  if (psz && *psz)
    for (k = 0; k < 5 && strcmp(psz, g_apszKind[k]); k++)
      ;
  if (k == 5 || !(m = calloc(1, sizeof *m)))
    return NULL;
  m->iKind = k;
  m->iTracks = boWireless(m) ? NTRACKS : 0;
  m->iPorts = boWireless(m) ? 8 * NTRACKS : 8;
  m->iDevs = boWireless(m) ? NWDEV : m->iPorts - 1;   /* wired: the last port stays empty */
  for (i = 0; i < m->iDevs; i++)
  {
    vInitDev(m, &m->asDev[i], i);
    m->asPort[i + 1].psDev = boWireless(m) ? NULL : &m->asDev[i];
  }
  for (i = 1; i <= m->iPorts && boWireless(m); i++)
    m->asPort[i].au8Cfg[13] = (u8)((i - 1) / 8 + 1);   /* each wireless port starts on its own track */
  for (i = 1; i <= m->iTracks; i++)
  {
    m->asTrack[i].u8Mode = 1;                          /* IOLM_SMI_E_TRACK_ON */
    m->asTrack[i].u8Tx = 31;
    m->asTrack[i].u8Spacing = m->asTrack[i].u8SpacingReq = 1;
  }
  m->u8MasterID = 1;
  m->u16PairTimeout = 60;
  m->au8Scan[0] = 0x92;
  m->au8Scan[1] = 0x01;
  m->iScanLen = 4;
  return m;
}

void *IOLM_SMI_pvOpenTcp(const char *pszAddr_p, u16 u16Port_p)
{
  return pszAddr_p ? psOpen() : NULL;
}

void *IOLM_SMI_pvOpenUdp(const char *pszAddr_p, u16 u16Port_p)
{
  return pszAddr_p ? psOpen() : NULL;
}

void *IOLM_SMI_pvOpenUSB(const char *pszName_p)
{
  return pszName_p && !strcmp(pszName_p, g_szCom) ? psOpen() : NULL;
}

u32 IOLM_SMI_u32EnumerateComPorts(void)
{
  return 1;
}

/* the caller frees the returned string */
char *IOLM_SMI_pszGetComPortByIndex(u32 u32Index_p)
{
  return strdup(u32Index_p == 0 ? g_szCom : "");
}

void IOLM_SMI_vClose(void *h)
{
  pthread_mutex_lock(&g_sMu);
  free(h);
  pthread_mutex_unlock(&g_sMu);
}

/* runs one service; a port whose status it changed raises a port event */
static int iCall(Fn f, void *h, int a, P *psP)
{
  M *m = h;
  int i, e, aiSt[NPORTS + 1];
  u16 au16D[NPORTS + 1], u16D;
  if (!m || !psP)
    return E_PAR;
  pthread_mutex_lock(&g_sMu);
  m->sJob.iN = 0;
  for (i = 1; i <= m->iPorts; i++)
    aiSt[i] = iStatus(m, i, &au16D[i]);
  e = f(m, a, psP);
  for (i = 1; i <= m->iPorts; i++)
    if (iStatus(m, i, &u16D) != aiSt[i])
      vPortEv(m, i, au16D[i], u16D, 0);
  vStart(m);
  pthread_mutex_unlock(&g_sMu);
  return e;
}

static int iSet(void *h, void **ppv_p, void *pfu_p)
{
  if (!h)
    return E_PAR;
  pthread_mutex_lock(&g_sMu);
  *ppv_p = pfu_p;
  pthread_mutex_unlock(&g_sMu);
  return OK;
}

#define EXPORT0(name, fn) int name(void *h, P *psP) { return iCall(fn, h, 0, psP); }
#define EXPORT(name, fn) int name(void *h, u8 a, P *psP) { return iCall(fn, h, a, psP); }
#define EXPORT16(name, fn) int name(void *h, u16 a, P *psP) { return iCall(fn, h, a, psP); }
#define EXPORTCB(name, field) int name(void *h, void *pfu) { return iSet(h, h ? (void **)&((M *)h)->field : NULL, pfu); }

EXPORT0(IOLM_SMI_eMasterIdentification, iMasterIdent)
EXPORT0(IOLM_SMI_eFSMasterAccess, iFSMasterAccess)
EXPORT(IOLM_SMI_ePortConfiguration, iPortConfig)
EXPORT(IOLM_SMI_eReadbackPortConfiguration, iReadbackPortConfig)
EXPORT(IOLM_SMI_ePortStatus, iPortStatus)
EXPORT(IOLM_SMI_eDeviceRead, iDeviceRead)
EXPORT(IOLM_SMI_eDeviceWrite, iDeviceWrite)
EXPORT(IOLM_SMI_eDSBackupToParServ, iDSBackup)
EXPORT(IOLM_SMI_eDSRestoreFromParServ, iDSRestore)
EXPORT(IOLM_SMI_ePDIn, iPDIn)
EXPORT(IOLM_SMI_ePDInOut, iPDInOut)
EXPORT(IOLM_SMI_ePDOut, iPDOut)
EXPORT(IOLM_SMI_ePDInIQ, iPDInIQ)
EXPORT(IOLM_SMI_ePDOutIQ, iPDOutIQ)
EXPORT(IOLM_SMI_eFSPDIn, iFSPDIn)
EXPORT(IOLM_SMI_eFSPDOut, iFSPDOut)
EXPORT(IOLM_SMI_eFSPDInOut, iFSPDInOut)
EXPORT(IOLM_SMI_ePortPowerOffOn, iPowerOffOn)
EXPORT(IOLM_SMI_ePortPairing, iPortPairing)
EXPORT(IOLM_SMI_eWPortPairing, iWPortPairing)
EXPORT0(IOLM_SMI_eMasterConfiguration, iMasterConfig)
EXPORT0(IOLM_SMI_eReadbackMasterConfiguration, iReadbackMasterConfig)
EXPORT0(IOLM_SMI_eWMasterConfiguration, iWMasterConfig)
EXPORT0(IOLM_SMI_eReadbackWMasterConfiguration, iReadbackWMasterConfig)
EXPORT16(IOLM_SMI_eTrackConfiguration, iTrackConfig)
EXPORT16(IOLM_SMI_eReadbackTrackConfiguration, iReadbackTrackConfig)
EXPORT16(IOLM_SMI_eTrackStatus, iTrackStatus)
EXPORT0(IOLM_SMI_eScan, iScan)
EXPORT0(IOLM_SMI_eWScanConfig, iWScanConfig)
EXPORT0(IOLM_SMI_eWScanStatus, iWScanStatus)
EXPORT16(IOLM_SMI_eWTrackStatus, iWTrackStatus)
EXPORT16(IOLM_SMI_eWQualityStatus, iWQualityStatus)
EXPORT16(IOLM_eSettings, iSettings)
EXPORTCB(IOLM_SMI_eSetPortEventCallback, apfu[EV_PORT])
EXPORTCB(IOLM_SMI_eSetDeviceEventCallback, apfu[EV_DEV])
EXPORTCB(IOLM_SMI_eSetTrackScanResultCallback, apfu[EV_SCANRES])
EXPORTCB(IOLM_SMI_eSetTrackScanEndCallback, apfu[EV_SCANEND])
EXPORTCB(IOLM_SMI_eSetScanStatusCallback, apfu[EV_SCANSTAT])
EXPORTCB(IOLM_eSetLogCallback, pfuLog)
